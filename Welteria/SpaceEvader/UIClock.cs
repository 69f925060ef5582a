/*
 * Counts whole seconds and reports the count through events. StartClock zeroes the count and runs
 * Clock every tickInterval seconds with no initial delay, so the first tick reports 1 at once.
 * StopClock stops the ticking. It fires OnNewBestTime only when the count beat the stored best,
 * then fires OnStop with the final count.
 */
using Welteria.Events;
using UnityEngine;
using UnityEngine.Events;

namespace Welteria.SpaceEvader
{
    public class UIClock : MonoBehaviour
    {
        public IntEvent OnTick = new IntEvent();
        public IntEvent OnNewBestTime = new IntEvent();
        public IntEvent OnStop = new IntEvent();
        private int time = 0;
        private int bestTime = 0;
        private float tickInterval = 1f;

        private void Clock()
        {
            ++time;
            OnTick?.Invoke(time);
        }

        public void StartClock()
        {
            ResetClock();
            // InvokeRepeating finds Clock by its name, so renaming that method stops the ticks
            // without a compile error.
            InvokeRepeating("Clock", 0f, tickInterval);
        }

        public void StopClock()
        {
            // CancelInvoke with no arguments cancels every pending Invoke on this component, not
            // only Clock.
            CancelInvoke();
            if (time > bestTime)
            {
                bestTime = time;
                OnNewBestTime?.Invoke(bestTime);
            }
            OnStop?.Invoke(time);
        }

        public void ResetClock()
        {
            time = 0;
        }
    }
}

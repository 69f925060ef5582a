/*
 * Raises the restart event from a method with no parameters, so any callback that takes no
 * arguments can call it.
 */
using Welteria.Events;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class Restarter : MonoBehaviour
    {
        public GameEvent restartEvent;

        public void Restart()
        {
            restartEvent.Raise();
        }
    }
}

/*
 * Subscribes to gameEvent only while enabled and passes each raise on to Response; gameEvent must
 * be assigned before enabling, since OnEnable uses it unchecked.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Welteria.Events
{
    public class GameEventListener : MonoBehaviour
    {
        public GameEvent gameEvent;
        public UnityEvent Response = new UnityEvent();

        private void OnEnable()
        {
            gameEvent.RegisterListener(this);
        }

        private void OnDisable()
        {
            gameEvent.UnregisterListener(this);
        }

        public void OnEventRaised()
        {
            Response?.Invoke();
        }
    }
}

/*
 * A ScriptableObject event channel: listeners register while enabled, and Raise calls each
 * registered listener's OnEventRaised.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Welteria.Events
{
    public class GameEvent : ScriptableObject
    {
        private readonly List<GameEventListener> listeners = new List<GameEventListener>();

        public void Raise()
        {
            // Walks backwards so a listener that unregisters itself while responding doesn't shift
            // the entries still to be called.
            for (int i = listeners.Count - 1; i >= 0; i--)
            {
                listeners[i].OnEventRaised();
            }
        }

        public void RegisterListener(GameEventListener _listener)
        {
            listeners.Add(_listener);
        }

        public void UnregisterListener(GameEventListener _listener)
        {
            listeners.Remove(_listener);
        }
    }
}

/*
 * A serializable UnityEvent that passes one GameObject to its listeners.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Welteria.Events
{
    [Serializable]
    public class GameObjectEvent : UnityEvent<GameObject> { }
}

/*
 * A serializable UnityEvent whose listeners each receive one int.
 */
using System;
using UnityEngine.Events;

namespace Welteria.Events
{
    [Serializable]
    public class IntEvent : UnityEvent<int> { }
}

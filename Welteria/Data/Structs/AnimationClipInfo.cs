/*
 * Serializable pair of a name string and a bool, set together through the constructor.
 */
using System;

namespace Welteria.Data.Structs
{
    [Serializable]
    public struct AnimationClipInfo
    {
        public string Name;
        public bool Value;

        public AnimationClipInfo(string _name, bool _value)
        {
            Name = _name;
            Value = _value;
        }
    }
}

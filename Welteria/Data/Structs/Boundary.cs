/*
 * Serializable Min and Max vectors; the constructor stores them as given, never checking their
 * order.
 */
using System;
using UnityEngine;

namespace Welteria.Data.Structs
{
    [Serializable]
    public struct Boundary
    {
        public Vector3 Min;
        public Vector3 Max;

        public Boundary(Vector3 _min, Vector3 _max)
        {
            Min = _min;
            Max = _max;
        }
    }
}

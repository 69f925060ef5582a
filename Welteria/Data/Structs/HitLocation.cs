/*
 * Serializable pair of a hit point and a hit direction vector.
 */
using System;
using UnityEngine;

namespace Welteria.Data.Structs
{
    [Serializable]
    public struct HitLocation
    {
        public Vector3 hitPoint;
        public Vector3 hitDirection;
    }
}

/*
 * Serializable float bounds; nothing keeps minValue at or below maxValue.
 */
using System;

namespace Welteria.Data.Structs
{
    [Serializable]
	public struct RangedFloat 
	{
		public float minValue;
		public float maxValue;
	}
}

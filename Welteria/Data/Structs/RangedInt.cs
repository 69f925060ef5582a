/*
 * Serializable int bounds; nothing keeps minValue at or below maxValue.
 */
using System;

namespace Welteria.Data.Structs
{
    [Serializable]
	public struct RangedInt 
	{
		public int minValue;
		public int maxValue;
	}
}

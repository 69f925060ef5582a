/*
 * Serializable named set of audio clips, labelled by the groupID string.
 */
using System;
using UnityEngine;

namespace Welteria.Data.Structs
{
    [Serializable]
	public struct SoundGroup 
	{
		public string groupID;
		public AudioClip[] group;
	}
}

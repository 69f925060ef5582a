/*
 * Raises the game-over event when any collider enters this object's trigger, whatever that
 * collider is.
 */
using Welteria.Events;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class GameOverByContact : MonoBehaviour
    {
        public GameEvent gameOverEvent;

        void OnTriggerEnter(Collider _other)
        {
            gameOverEvent.Raise();
        }
    }
}

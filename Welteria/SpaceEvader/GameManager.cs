/*
 * Tracks whether the game has ended and fires events that other components react to. Start fires
 * OnSetup once. TryRestart fires OnRestart only after GameOver has been called, and it clears the
 * flag, so later restart requests are ignored until the next GameOver.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Welteria.SpaceEvader
{
    public class GameManager : MonoBehaviour
    {
        private bool isGameOver = false;
        public UnityEvent OnSetup = new UnityEvent();
        public UnityEvent OnRestart = new UnityEvent();

        void Start()
        {
            Setup();
        }

        private void Setup()
        {
            isGameOver = false;
            OnSetup?.Invoke();
        }

        public void TryRestart()
        {
            if (!isGameOver)
            {
                return;
            }

            Restart();
        }

        private void Restart()
        {
            isGameOver = false;
            OnRestart?.Invoke();
        }

        public void GameOver()
        {
            isGameOver = true;
        }
    }
}

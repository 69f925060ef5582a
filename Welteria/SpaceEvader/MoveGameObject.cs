/*
 * Teleports an object, supplied at runtime, to the current position of a fixed Transform.
 * SetObjectToMove must run before MoveObject, because objectToMove starts unset.
 */
using UnityEngine;

namespace Welteria.SpaceEvader
{
    /// <summary>
    /// Moves a GameObject to a position.
    /// </summary>
    public class MoveGameObject : MonoBehaviour
    {
        [SerializeField]
        private Transform positionToMoveTo;

        private GameObject objectToMove;

        public void SetObjectToMove(GameObject _objectToMove)
        {
            objectToMove = _objectToMove;
        }

        public void MoveObject()
        {
            objectToMove.transform.position = positionToMoveTo.position;
        }
    }
}

/*
 * Instantiates a new object from the prefab at the spawn point each time Spawn runs. It then
 * passes the new instance through SpawnedObject, so listeners can keep a reference to it.
 */
using Welteria.Events;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class PlayerSpawner : MonoBehaviour
    {
        [SerializeField]
        private GameObject prefab;

        [SerializeField]
        private Transform spawnPoint;

        public GameObjectEvent SpawnedObject;

        public void Spawn()
        {
            GameObject newObject = Instantiate(prefab, spawnPoint.position, Quaternion.identity);
            SpawnedObject?.Invoke(newObject);
        }
    }
}

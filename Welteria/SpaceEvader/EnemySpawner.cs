/*
 * Spawns enemies from an object pool at random x positions between the boundary's ends, one at a
 * time on a timer. Awake builds the pool, so the start and stop methods rely on it already
 * existing. StartSpawner and StartSpawnerWithDelay stop any running coroutines before starting a
 * new SpawnWaves loop, so only one spawn loop runs at a time. StopSpawner ends the loop and
 * deactivates every pooled object.
 */
using System.Collections;
using EZObjectPools;
using Welteria.Data.Structs;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class EnemySpawner : MonoBehaviour, IObjectPool
    {
        [SerializeField]
        private GameObject prefab;
        [SerializeField]
        private Transform spawnPoint;
        [SerializeField]
        private Boundary boundary = new Boundary(new Vector3(-25f, 0, 0), new Vector3(25f, 0, 0));
        [SerializeField]
        private float spawnDelay = 1.5f;
        [SerializeField]
        private int maxBeams = 10;
        [SerializeField]
        private int poolSize = 25;
        private int currentBeams = 0;

        private EZObjectPool pool;
        public int PoolSize => poolSize;

        void Awake()
        {
            SetupPool();
        }

        public void SetupPool()
        {
            pool = EZObjectPool.CreateObjectPool(prefab, "Enemies | " + prefab.name, poolSize, true, true, true);
        }

        public void StartSpawner()
        {
            StopAllCoroutines();
            StartCoroutine(SpawnWaves());
        }

        public void StartSpawnerWithDelay(float _delay)
        {
            StopAllCoroutines();
            StartCoroutine(SpawnWaves(_delay));
        }

        public void StopSpawner()
        {
            StopAllCoroutines();
            DisableAllClones();
        }

        private IEnumerator SpawnWaves(float _startWait = 0f)
        {
            yield return new WaitForSeconds(_startWait);
            // The loop repeats while currentBeams is below maxBeams, spawning one object after
            // each spawnDelay wait.
            while (currentBeams < maxBeams)
            {
                yield return new WaitForSeconds(spawnDelay);
                SpawnBeam();
            }
        }

        private void SpawnBeam()
        {
            // With the default boundary, x is drawn from the range -25 to 25.
            Vector3 spawnPosition = new Vector3(Random.Range(boundary.Min.x, boundary.Max.x), spawnPoint.position.y, 0);
            pool.TryGetNextObject(spawnPosition, Quaternion.identity, out _);
        }

        private void DisableAllClones()
        {
            for (int i = 0; i < pool.ObjectList.Count; i++)
            {
                pool.ObjectList[i].SetActive(false);
            }
        }
    }
}

using System.Collections.Generic;
using com.elroria.warlands.utils.pooling;
using UnityEngine;

namespace com.elroria.warlands.gameplay.components
{
    /// <summary>
    /// A pool of copies of one prefab, kept as inactive children of this object. GetFromPool hands
    /// out an active copy (a new one when none is spare); SetIntoPool takes it back.
    /// </summary>
    public class PoolComponent : MonoBehaviour, IGameObjectPool
    {
        [SerializeField]
        private GameObject prefab;

        private readonly Queue<GameObject> spareObjects = new Queue<GameObject>();

        /// <summary>
        /// Makes a new object of the given name under the parent that pools copies of the prefab.
        /// </summary>
        public static PoolComponent CreatePool(string poolName, GameObject prefab, Transform parent)
        {
            GameObject poolObject = new GameObject(poolName);
            poolObject.transform.SetParent(parent, false);
            PoolComponent pool = poolObject.AddComponent<PoolComponent>();
            pool.prefab = prefab;
            return pool;
        }

        public GameObject GetFromPool()
        {
            GameObject go = spareObjects.Count > 0 ? spareObjects.Dequeue() : Instantiate(prefab, transform);
            go.SetActive(true);
            return go;
        }

        public void SetIntoPool(GameObject go)
        {
            go.SetActive(false);
            go.transform.SetParent(transform, false);
            spareObjects.Enqueue(go);
        }
    }
}

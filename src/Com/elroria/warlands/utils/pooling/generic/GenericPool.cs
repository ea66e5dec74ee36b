using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.utils.pooling.generic
{
    /// <summary>
    /// A pool of copies of one poolable prefab, kept as inactive children of this object. Init
    /// makes the first initialSize copies; later requests make more when none is spare. The
    /// poolable's hooks run on every hand-out and return.
    /// </summary>
    public class GenericPool<T> : MonoBehaviour where T : AGameObjectPoolable
    {
        [SerializeField]
        private T prefab;

        [SerializeField]
        private int initialSize;

        private readonly Queue<T> spareElements = new Queue<T>();

        public bool HasBeenIntialized { get; private set; }

        public void Init()
        {
            for (int i = 0; i < initialSize; i++)
            {
                T element = Instantiate(prefab, transform);
                element.gameObject.SetActive(false);
                spareElements.Enqueue(element);
            }
            HasBeenIntialized = true;
        }

        public T GetElementFromPool()
        {
            T element = spareElements.Count > 0 ? spareElements.Dequeue() : Instantiate(prefab, transform);
            element.gameObject.SetActive(true);
            element.OnGetFromPool();
            return element;
        }

        public void ReturnToPool(T element)
        {
            element.OnReturnToPool();
            element.gameObject.SetActive(false);
            element.transform.SetParent(transform, false);
            spareElements.Enqueue(element);
        }
    }
}

/*
 * Keeps a queue of reusable GameObjects that an IGameObjectFactory creates, all held under one
 * pool GameObject. The constructor prefills startSize objects. GetGameObject dequeues one or asks
 * the factory for a new one, and SetIntoPool puts objects back. Each object's scale is multiplied
 * by the scale factor once, when it is created, and it keeps that scale across reuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.utils.pooling
{
    public class GameObjectFactoryPool : IGameObjectFactoryPool, IGameObjectPool
    {
        private readonly Queue<GameObject> gameObjects;
        private GameObject parentObject;

        private float scale = 1;

        public GameObjectFactoryPool(IGameObjectFactory factory, int startSize, int size, bool allowGrow, float scale, UnityEngine.Transform poolParent = null)
        {
            this.scale = scale;
            Size = size;
            this.startSize = startSize;
            Factory = factory;
            AllowGrow = allowGrow;
            gameObjects = new Queue<GameObject>(startSize);
            // Size and Factory must be set before this call, because InitPool names the pool
            // object from ToString and throws when Factory is null.
            InitPool(poolParent);
        }

        public IGameObjectFactory Factory { get; private set; }
        public int startSize { get; set; }
        public int Size { get; set; }
        public bool AllowGrow { get; set; }

        public GameObject Pool { get { return parentObject; } }
        private void InitPool(UnityEngine.Transform poolParent)
        {
            if (Factory == null)
            {
                throw new Exception("The pool has no factory!");
            }
            parentObject = new UnityEngine.GameObject(ToString());
            parentObject.transform.parent = poolParent;
            for (var i = 0; i < startSize; i++)
            {
                var go = Factory.CreateGameObject();
                go.transform.parent = parentObject.transform;
                go.name = "pool object";
                go.transform.localScale *= scale;
                this.gameObjects.Enqueue(go);
            }
        }

        public GameObject GetGameObject(IFactoryObjectInfo objectInfo)
        {
            GameObject go = null;
            if (gameObjects.Count > 0)
            {
                go = this.gameObjects.Dequeue();
            }
            if (go == null)
            {
                // With an empty queue the count is 0, so any positive Size also lets a new object
                // be made; otherwise null is returned. New objects are not parented under the pool
                // object.
                if (AllowGrow || gameObjects.Count < Size)
                {
                    go = Factory.CreateGameObject(objectInfo);
                    go.transform.localScale *= scale;
                }
            }
            // Runs for reused and new objects alike; GetFromPool passes null to skip it.
            if (go != null && objectInfo != null)
            {
                objectInfo.Update(go);
            }
            return go;
        }

        public GameObject GetFromPool()
        {
            return GetGameObject(null);
        }

        public void SetIntoPoolNoCleanup(GameObject go)
        {
            // Unlike SetIntoPool, this leaves the parent, active state and name unchanged.
            this.gameObjects.Enqueue(go);
        }

        public void SetIntoPool(GameObject go)
        {
            go.transform.parent = this.parentObject.transform;
            go.SetActive(false);
            go.name = "pool object";
            this.gameObjects.Enqueue(go);
        }

        public override string ToString()
        {
            String result = String.Empty;
            result = "GameObject Pool - Size: " + Size + " Factory: " + Factory;
            return result;
        }
    }
}

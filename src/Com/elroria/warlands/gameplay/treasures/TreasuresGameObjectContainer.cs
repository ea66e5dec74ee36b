/*
 * Unity component that keeps one pooled game object per shown treasure, keyed by the treasure's
 * identifier Id. Callers invoke the UpdateTreasure and RemoveTreasure events. The first takes an
 * object from the pool and initialises it the first time an Id is seen. The second returns the
 * object to the pool, either at once or four seconds after starting its removal animation. The
 * dictionary is the only record of which treasures are shown, and Treasures and GetTreasureByID
 * read from it.
 */
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.pooling;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.elroria.warlands.gameplay.treasures
{
    [AddComponentMenu("Model/Treasures")]
    [RequireComponent(typeof(PoolComponent))]
    public class TreasuresGameObjectContainer : MonoBehaviour
    {
        /// <summary>
        /// Resolved in Awake from this game object's components; every show and remove goes through
        /// it.
        /// </summary>
        private IGameObjectPool pool;

        public GenericEvent<TreasureVO> UpdateTreasure;

        public GenericEvent<TreasureVO, bool> RemoveTreasure;

        /// <summary>
        /// An Id is present from its first update until its object goes back to the pool, including
        /// the four-second wait of an animated removal.
        /// </summary>
        private Dictionary<int, TreasureComponent> treasures;

        protected void Awake()
        {
            treasures = new Dictionary<int, TreasureComponent>();
            pool = GetComponent<IGameObjectPool>();
        }

        protected void OnEnable()
        {
            UpdateTreasure += OnUpdateTreasure;
            RemoveTreasure += OnRemoveTreasure;
        }

        protected void OnDisable()
        {
            // Assigning null drops every subscriber, not only the two handlers added in OnEnable,
            // so anything else hooked to these events must subscribe again after the component is
            // re-enabled.
            UpdateTreasure = null;
            RemoveTreasure = null;
        }

        private void OnUpdateTreasure(TreasureVO treasureVO)
        {
            // The lookup itself creates and initialises the object for an unseen Id; for an Id
            // already shown nothing further happens.
            TreasureComponent treasureComponent = GetTreasure(treasureVO);

            if (treasureComponent == null)
            {
                return;
            }
        }

        private void OnRemoveTreasure(TreasureVO treasureVO, bool allowAnimation = false)
        {
            int id = treasureVO.Identifier.Id;

            if (!treasures.TryGetValue(id, out TreasureComponent treasureComponent))
            {
                return;
            }

            // With animation the entry stays in the dictionary during the delay, so
            // GetTreasureByID still finds the object while it plays.
            if (allowAnimation)
            {
                treasureComponent.PlayAnimation();
                StartCoroutine(ExecuteAfterTime(treasureComponent, id));
            }
            else
            {
                ReturnTreasureToPool(treasureComponent, id);
            }
        }

        private IEnumerator ExecuteAfterTime(TreasureComponent treasure, int id)
        {
            // Fixed four-second wait, measured in scaled game time as WaitForSeconds is.
            yield return new WaitForSeconds(4);

            ReturnTreasureToPool(treasure, id);
        }

        private void ReturnTreasureToPool(TreasureComponent treasure, int id)
        {
            // Dropping the key lets a later update for the same Id take a fresh pooled object and
            // run Init again.
            treasures.Remove(id);
            Pool.SetIntoPool(treasure.gameObject);
        }

        private TreasureComponent GetTreasure(TreasureVO treasureVO)
        {
            int key = treasureVO.Identifier.Id;

            if (!treasures.TryGetValue(key, out TreasureComponent treasureComponent))
            {
                treasureComponent = Pool.GetFromPool().GetComponent<TreasureComponent>();
                treasures.Add(key, treasureComponent);
                // Init runs only on this first fetch, so later updates for the same Id do not
                // initialise the component again.
                treasureComponent.Init(treasureVO);
            }

            return treasureComponent;
        }

        /// <summary>
        /// Snapshot copy; later adds or removals do not change an array already returned.
        /// </summary>
        public TreasureComponent[] Treasures => treasures.Values.ToArray();

        private IGameObjectPool Pool
        {
            get
            {
                return pool;
            }
        }

        /// <summary>
        /// Returns null for an Id that was never shown or whose object is already back in the pool.
        /// </summary>
        public TreasureComponent GetTreasureByID(int id)
        {
            if (!treasures.TryGetValue(id, out TreasureComponent hero))
            {
                return null;
            }

            return hero;
        }
    }
}

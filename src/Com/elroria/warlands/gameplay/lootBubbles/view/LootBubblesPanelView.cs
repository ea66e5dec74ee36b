/*
 * Shows loot bubbles on a panel from a pool of LootBubbleComponent instances, and reports each pop
 * as LootBubblePopped with a flag saying whether a click caused it. Init must run before any
 * SetUpLootBubble call, because it puts the serialized bubble into the pool as element 0, which
 * later serves as both clone source and camera source. Each SetUpLootBubble overload takes a free
 * pooled bubble, places it on a moving transform or a fixed position, and subscribes the panel to
 * its pop.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.lootBubbles.component;
using com.elroria.warlands.gameplay.lootBubbles.vo;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.gameplay.lootBubbles.view
{
    public class LootBubblesPanelView : APanelScreenView
    {
        public event GenericEvent SpawnPretendLootBubbleEvent;
        public event GenericEvent<bool> LootBubblePopped;

        /// <summary>
        /// Serves both as the first pooled bubble and as the template that every new bubble is
        /// cloned from.
        /// </summary>
        [SerializeField] private LootBubbleComponent lootBubble;

        private              List<LootBubbleComponent>      lootBubbles = new List<LootBubbleComponent>();
        private              IGameCameraProviderReader      gameCameraProvider;

        public void Init()
        {
            lootBubble.BubblePopped += OnBubblePopped;
            lootBubbles.Add(lootBubble);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            lootBubbles.Clear();
            lootBubble.BubblePopped -= OnBubblePopped;
        }

        /// <summary>
        /// The handler is removed before it is added again, so a recycled bubble fires OnBubblePopped
        /// once per pop.
        /// </summary>
        public void SetUpLootBubble(LootBubbleVO lootInfo, Transform targetT)
        {
            var bubble = GetLootBubble();
            bubble.SetupForMovingTransform(lootInfo, targetT);

            // A Lifetime of 0, the LootBubbleVO default, leaves the bubble's own lifetime
            // untouched.
            if (lootInfo.Lifetime != 0)
            {
                bubble.SetLifetime(lootInfo.Lifetime);
            }
            bubble.BubblePopped -= OnBubblePopped;
            bubble.BubblePopped += OnBubblePopped;
        }

        /// <summary>
        /// Returns the first bubble whose GameObject is inactive and reactivates it. When every
        /// bubble is active, for example three on screen, it clones element 0 into a fourth,
        /// parents it under this panel without keeping its world position, and gives it element 0's
        /// camera provider.
        /// </summary>
        private LootBubbleComponent GetLootBubble()
        {
            for (var index = 0; index < lootBubbles.Count; index++)
            {
                if (!lootBubbles[index].gameObject.activeSelf)
                {
                    lootBubbles[index].gameObject.SetActive(true);
                    return lootBubbles[index];
                }
            }
            var newBubble = Instantiate(lootBubbles[0]);
            newBubble.transform.SetParent(transform, false);
            newBubble.SetActiveGameCamera(lootBubbles[0].GameCameraProvider);
            lootBubbles.Add(newBubble);
            return newBubble;
        }

        public void SetUpLootBubble(LootBubbleVO lootInfo, Vector3 targetPos)
        {
            var bubble = GetLootBubble();
            bubble.SetupForPosition(lootInfo, targetPos);
            if (lootInfo.Lifetime != 0)
            {
                bubble.SetLifetime(lootInfo.Lifetime);
            }
            bubble.BubblePopped -= OnBubblePopped;
            bubble.BubblePopped += OnBubblePopped;
        }

        private void OnBubblePopped(LootBubbleComponent bubble, bool poppedByClicking)
        {
            LootBubblePopped.Fire(poppedByClicking);
        }

        public override void Update()
        {
            base.Update();

            // Releasing the T key asks listeners to spawn a pretend bubble.
            if (Input.GetKeyUp(KeyCode.T))
            {
                SpawnPretendLootBubbleEvent.Fire();
            }
        }

        /// <summary>
        /// Only the template gets the provider directly; clones pick it up from the template when
        /// they are created.
        /// </summary>
        public void SetActiveGameCamera(IGameCameraProviderReader cameraProvider)
        {
            lootBubble.SetActiveGameCamera(cameraProvider);
        }
    }
}

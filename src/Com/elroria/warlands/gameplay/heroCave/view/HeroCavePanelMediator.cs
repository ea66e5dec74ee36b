/*
 * Mediates the panel that follows the hero cave. It locks the panel until the player owns enough
 * heroes, and otherwise shows the cave's state. OnPanelOpen subscribes to the view and starts its
 * search; once the cave is found, OnCaveFound runs the first lock check and then follows
 * HeroCaveStateChangedSignal. While the panel is locked it also listens to HeroUnlockedSignal.
 * OnClose removes the view subscriptions and the state listener, and removes the unlock listener
 * if it was added. Clicking the cave queues the cave level-up dialog.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroCave.enums;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroCave.view
{
    public class HeroCavePanelMediator : AObjectFollowingPanelMediator<HeroCavePanelView>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        [Inject]
        public HeroCaveStateChangedSignal HeroCaveStateChangedSignal { private get; set; }

        [Inject]
        public HeroUnlockedSignal HeroUnlockedSignal { private get; set; }

        /// <summary>
        /// True while OnHeroUnlocked is subscribed; it stops a second AddListener and tells OnClose
        /// whether to remove it.
        /// </summary>
        private bool isListeningToHeroUnlocked;

        protected override void OnPanelOpen()
        {
            View.CaveFoundEvent += OnCaveFound;
            View.CaveClickedEvent += OnCaveClicked;
            View.StartSearchForComponent();
        }

        protected override void OnClose()
        {
            base.OnClose();
            View.CaveFoundEvent -= OnCaveFound;
            View.CaveClickedEvent -= OnCaveClicked;
            HeroCaveStateChangedSignal.RemoveListener(UpdateLockState);
            if (isListeningToHeroUnlocked)
            {
                HeroUnlockedSignal.RemoveListener(OnHeroUnlocked);
                isListeningToHeroUnlocked = false;
            }
        }

        private void OnCaveFound()
        {
            UpdateLockState();
            HeroCaveStateChangedSignal.AddListener(UpdateLockState);
        }

        private void OnCaveClicked()
        {
            // Opens the HeroCaveLvlUpDialog screen in its Default variant with null data, using
            // DialogPriority.Enqueue.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("HeroCaveLvlUpDialog", "Default"), null), DialogPriority.Enqueue);
        }

        /// <summary>
        /// Example with a threshold of 2: one owned hero locks the panel and starts waiting for
        /// HeroUnlockedSignal; two heroes push GetState's result to the view and stop the waiting.
        /// The state is pushed only while the panel is unlocked.
        /// </summary>
        private void UpdateLockState()
        {
            int heroes = GameEntityModelReader.OwnHeroes.Count;
            bool locked = heroes < View.MinimumAmountOfHeroesForCaveUnlock;

            View.SetLocked(locked);
            if (locked)
            {
                if (!isListeningToHeroUnlocked)
                {
                    HeroUnlockedSignal.AddListener(OnHeroUnlocked);
                    isListeningToHeroUnlocked = true;
                }
            }
            else
            {
                View.SetState(GetState());

                if (isListeningToHeroUnlocked)
                {
                    HeroUnlockedSignal.RemoveListener(OnHeroUnlocked);
                    isListeningToHeroUnlocked = false;
                }
            }
        }

        private void OnHeroUnlocked()
        {
            // When a hero is unlocked, this might have ended the lock state
            UpdateLockState();
        }

        /// <summary>
        /// No active area, or a HeroInCaveID below 0, means no hero is in the cave (Idle). With a
        /// hero inside, a CaveCollectionTimer of exactly 0 means Collect, and any other value means
        /// Busy.
        /// </summary>
        private HeroCaveState GetState()
        {
            AreaEntity area = GameEntityModelReader.ActiveArea;
            if (area != null && area.HeroInCaveID > -1)
            {
                if (area.CaveCollectionTimer == 0)
                {
                    return HeroCaveState.Collect;
                }
                return HeroCaveState.Busy;
            }
            return HeroCaveState.Idle;
        }
    }
}

/*
 * Shows the bubbles and button of the panel attached to the hero cave and mirrors the cave state
 * onto the cave object. StartSearchForComponent runs a coroutine that waits for
 * HeroCaveComponent.Instance, points the panel at the cave's transform and offset, and fires
 * CaveFoundEvent. Until the cave is found, SetState and SetLocked only hide both bubbles, and
 * SetLocked also disables the button and callout. ScreenStart and ClosingView clear the cave
 * reference, so every opening searches again.
 */
using com.elroria.warlands.callOuts;
using com.elroria.warlands.gameplay.heroCave.enums;
using com.elroria.warlands.gameplay.heroCave.view.components;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.heroCave.view
{
    public class HeroCavePanelView : AObjectFollowingPanelView
    {
        [SerializeField]
        [Header("References")]
        private GameObject collectBubbleGO;

        [SerializeField]
        private GameObject idleBubbleGO;

        [SerializeField]
        private Button button;

        [SerializeField]
        private TextIdCallOutComponent callout;

        /// <summary>
        /// Owned-hero count the mediator needs before it unlocks the cave; the inspector may
        /// override the 2.
        /// </summary>
        [SerializeField]
        public int MinimumAmountOfHeroesForCaveUnlock = 2;

        private HeroCaveComponent heroCave;
        /// <summary>
        /// Kept so ClosingView can stop the search.
        /// </summary>
        private Coroutine searchCoroutine;

        public GenericEvent CaveClickedEvent
        {
            get;
            set;
        }

        public GenericEvent CaveFoundEvent
        {
            get;
            set;
        }

        protected override void ScreenStart()
        {
            base.ScreenStart();
            heroCave = null;
            SetState(HeroCaveState.Idle);
        }

        protected override void ClosingView()
        {
            base.ClosingView();
            heroCave = null;
            SetState(HeroCaveState.Idle);
            StopCoroutine(searchCoroutine);
        }

        public void StartSearchForComponent()
        {
            searchCoroutine = StartCoroutine(FindCaveCoroutine());
        }

        public void SetState(HeroCaveState state)
        {
            if (heroCave == null)
            {
                collectBubbleGO.SetActive(false);
                idleBubbleGO.SetActive(false);
                return;
            }
            collectBubbleGO.SetActive(state == HeroCaveState.Collect);
            idleBubbleGO.SetActive(state == HeroCaveState.Idle);
            // Only Busy shows the busy cave model; Idle and Collect show the mist.
            heroCave.IsBusy = state == HeroCaveState.Busy;
        }

        public void SetLocked(bool locked)
        {
            if (heroCave == null)
            {
                collectBubbleGO.SetActive(false);
                idleBubbleGO.SetActive(false);
                button.interactable = false;
                callout.Interactable = false;
                return;
            }
            // The callout is interactive only while the panel is locked, the opposite of the
            // button. Unlocking leaves the bubbles and the cave look to the next SetState call.
            button.interactable = !locked;
            callout.Interactable = locked;
            if (locked)
            {
                collectBubbleGO.SetActive(false);
                heroCave.IsBusy = false;
            }
        }

        public void UI_BubbleClicked()
        {
            CaveClickedEvent.Fire();
        }

        private System.Collections.IEnumerator FindCaveCoroutine()
        {
            // Checked once per frame until some HeroCaveComponent has run Start.
            yield return new WaitUntil(() =>
            {
                return HeroCaveComponent.Instance != null;
            });
            heroCave = HeroCaveComponent.Instance;

            if (heroCave == null)
            {
                StartCoroutine(FindCaveCoroutine());
            }
            else
            {
                SetTarget(heroCave.CaveTransform);
                // Applies the cave's PanelOffset to the inherited worldOffset.
                worldOffset = heroCave.PanelOffset;
                CaveFoundEvent.Fire();
            }
        }
    }
}

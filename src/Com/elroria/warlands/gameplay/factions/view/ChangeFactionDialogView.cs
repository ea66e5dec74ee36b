/*
 * Shows one selector per choosable faction, tracks which selector is selected and reports the
 * chosen faction through OnChangeFactionButtonClicked. Setup creates the selectors the first time
 * it runs, moves the highlighted faction's selector to slot 1 and selects it, and subscribes to
 * selector clicks. While the player's faction change cooldown runs, it hides the choose button and
 * counts the remaining time down once a second. Selector clicks report their sibling index, which
 * Select uses as an index into factionSelectors.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.factions.vo;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.attributes;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.factions.view
{
    public class ChangeFactionDialogView : ADialogScreenView
    {
        [SerializeField]
        private FactionUISelector[] factionSelectors;

        [SerializeField]
        private Button chooseFaction;

        [SerializeField]
        private GameObject cooldownWarning;

        [SerializeField]
        private UILocalizeText cooldownTimer;

        [SerializeField] private GameObject cooldownBlocker;

        [SerializeField] private RectTransform selectionListTransform;
        [LocalizedString]
        [SerializeField]
        private string confirmDialogTitle;
        [SerializeField]
        [LocalizedString]
        private string confirmDialogDescription;

        /// <summary>
        /// Index into factionSelectors of the selected selector; it is 1 after PreselectFaction.
        /// </summary>
        private int selectedFaction;
        /// <summary>
        /// Index of the player's current faction selector, or -1 in the teaching flow so that any
        /// choice enables the button.
        /// </summary>
        private int ownFaction;
        [SerializeField]
        private float topMargin = 20f;

        private PlayerEntity playerEntity;

        public event GenericEvent<FactionEnum> OnChangeFactionButtonClicked;

        public string ConfirmationDialogTitle {
            get { return confirmDialogTitle; }
        }

        public string ConfirmationDialogDescription {
            get { return confirmDialogDescription; }
        }

        public void SetupListSize() {
            selectionListTransform.offsetMax = new Vector2(selectionListTransform.offsetMax.x, topMargin);
        }

        /// <summary>
        /// highlightedFaction is an index in FactionEnum value order, passed in by the mediator.
        /// factions includes Savages, which gets no selector.
        /// </summary>
        public void Setup(int highlightedFaction, PlayerEntity playerEntity, FactionVO[] factions, bool isTeaching)
        {
            this.playerEntity = playerEntity;

            // The selectors are made on the first setup, as the prefab held them: one per faction
            // that can be chosen, in the model's order, in the selection list.
            if (selectionListTransform.childCount == 0) {
                CreateSelectors(factions);
            }

            // Outside teaching, the button starts disabled; Select enables it once a selector
            // other than the own faction is chosen.
            chooseFaction.interactable = isTeaching;
            // Must run before ownFaction is set below, because ownFaction takes the index
            // PreselectFaction leaves in selectedFaction.
            PreselectFaction(highlightedFaction);

            for (int i = 0; i < factions.Length; i++) {

                if (factions[i].FactionID == FactionEnum.Savages)
                {
                    continue;
                }

                factionSelectors[i].OnFactionSelected += Select;
            }

            ownFaction = isTeaching ? -1 : selectedFaction;

            // With time left, the cooldown coroutine runs until the time reaches zero and then
            // restores the button.
            if (playerEntity.FactionChangeRemainingTime > 0f)
            {
                SetCooldownVisibility(true);
                StartCoroutine(UpdateCooldown());
            }
        }

        /// <summary>
        /// Creates selectors in the order of the given factions, skipping Savages, and replaces any
        /// selectors set in the inspector.
        /// </summary>
        private void CreateSelectors(FactionVO[] factions)
        {
            var selectors = new System.Collections.Generic.List<FactionUISelector>();
            for (int i = 0; i < factions.Length; i++) {
                if (factions[i].FactionID != FactionEnum.Savages) {
                    selectors.Add(FactionUISelector.Create(factions[i].FactionID, selectionListTransform));
                }
            }
            factionSelectors = selectors.ToArray();
        }

        /// <summary>
        /// Clears the old selection, selects the selector at highlightedFaction and swaps it into
        /// slot 1, so the highlighted faction always ends at index 1. Example: highlightedFaction 2
        /// swaps slots 1 and 2 and leaves selectedFaction at 1.
        /// </summary>
        private void PreselectFaction(int highlightedFaction)
        {
            factionSelectors[selectedFaction].Unselect();
            selectedFaction = highlightedFaction;
            FactionUISelector temp = factionSelectors[1];
            factionSelectors[selectedFaction].PreSelect();
            factionSelectors[1] = factionSelectors[selectedFaction];
            factionSelectors[selectedFaction] = temp;
            selectedFaction = 1;
        }

        /// <summary>
        /// newFactionId is a selector's sibling index, not a FactionEnum value. Clicking the
        /// selector that is already selected does nothing.
        /// </summary>
        public void Select(int newFactionId)
        {
            if (newFactionId == selectedFaction)
            {
                return;
            }

            factionSelectors[selectedFaction].Unselect();

            selectedFaction = newFactionId;
            factionSelectors[selectedFaction].Select();

            chooseFaction.interactable = newFactionId != ownFaction;
        }

        public void UI_ChooseFaction() {
            // Reports the FactionEnum of the selector at selectedFaction, not its index.
            OnChangeFactionButtonClicked.Fire(factionSelectors[selectedFaction].GetSelectedFaction());
        }

        private void SetCooldownVisibility(bool visible)
        {
            cooldownTimer.gameObject.SetActive(visible);
            cooldownWarning.SetActive(visible);
            cooldownBlocker.SetActive(visible);

            // The choose button is hidden whenever the cooldown parts are shown, and shown again
            // when they are hidden.
            chooseFaction.gameObject.SetActive(!visible);
        }

        private System.Collections.IEnumerator UpdateCooldown()
        {
            // Reads the remaining time from the player entity on each pass, so the loop ends once
            // that value reaches zero; the text updates about once a second.
            while (playerEntity.FactionChangeRemainingTime > 0f)
            {
                cooldownTimer.Hashtable = new System.Collections.Hashtable { { "{TIME}", Localize.Duration(playerEntity.FactionChangeRemainingTime, LocalizeDurationOptions.Short) } };
                yield return new WaitForSeconds(1f);
            }

            SetCooldownVisibility(false);
        }
    }
}

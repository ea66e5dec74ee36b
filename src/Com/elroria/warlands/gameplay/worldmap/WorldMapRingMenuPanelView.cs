/*
 * Draws the ring of world-map action buttons and reports clicks on them. Awake collects every
 * child button component into a lookup by type once and routes each click to the ButtonClicked
 * event. SetupView copies the status VO's sets, labels and callout ids, then updates every
 * registered button from them and lays out the circular list again.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapRingMenuPanelView : AObjectFollowingPanelView
    {
        /// <summary>
        /// Laid out again after every setup, so the spacing follows whichever buttons are active.
        /// </summary>
        [Header("Panel")] [SerializeField] private UICircularList circularList;

        [Header("Callouts")]
        [SerializeField]
        private WorldMapRingMenuTextIdConfigVO textIdConfiguration;

        /// <summary>
        /// Holds one component per button type. If two children share a type, the later one found
        /// replaces the earlier.
        /// </summary>
        private Dictionary<WorldMapRingMenuButtonType, WorldMapRingMenuButtonComponent> lookupDictionary;
        public event GenericEvent<WorldMapRingMenuButtonType> ButtonClicked;

        public WorldMapRingMenuTextIdConfigVO TextIdConfiguration
        {
            get { return textIdConfiguration; }
        }

        private HashSet<WorldMapRingMenuButtonType> buttonsToGreyOut = new HashSet<WorldMapRingMenuButtonType>();
        private Dictionary<WorldMapRingMenuButtonType, string> buttonsLabels = new Dictionary<WorldMapRingMenuButtonType, string>();
        private Dictionary<WorldMapRingMenuButtonType, int> buttonCalloutIDs = new Dictionary<WorldMapRingMenuButtonType, int>();
        /// <summary>
        /// Stays null until SetupView assigns it; UpdateButtons runs only from SetupView, after
        /// that assignment.
        /// </summary>
        private Dictionary<WorldMapRingMenuButtonType, WorldMapRingMenuButtonVO> buttonsToShow { get; set; }

        protected override void Awake()
        {
            base.Awake();
            lookupDictionary = new EnumDictionary<WorldMapRingMenuButtonType, WorldMapRingMenuButtonComponent>();

            // Get child button components
            WorldMapRingMenuButtonComponent[] buttonComponents =
                this.GetComponentsInChildren<WorldMapRingMenuButtonComponent>();
            
            // Save button comp to dictionary, register events for buttons
            foreach (var buttonComponent in buttonComponents)
            {
                lookupDictionary[buttonComponent.ButtonType] = buttonComponent;
                buttonComponent.Clicked += OnActiveButtonClicked;
            }
        }

        public void SetupView(WorldMapRingMenuUiStatusVO statusVO)
        {
            buttonsToShow = statusVO.ButtonsToShow;
            // Copying means later changes to the status VO's collections do not alter what this
            // view shows.
            buttonsToGreyOut = new HashSet<WorldMapRingMenuButtonType>(statusVO.ButtonsToGreyOut);
            buttonsLabels = new Dictionary<WorldMapRingMenuButtonType, string>(statusVO.ButtonsLabels);
            buttonCalloutIDs = new Dictionary<WorldMapRingMenuButtonType, int>(statusVO.ButtonCalloutIDs);

            this.UpdateButtons();
            this.circularList.RepositionNow();
        }

        private void UpdateButtons()
        {
            foreach (var button in lookupDictionary.Values)
            {
                WorldMapRingMenuButtonVO vo;
                buttonsToShow.TryGetValue(button.ButtonType, out vo);

                // A button is visible only when the status has an entry for its type; greying,
                // labels and callouts are still applied to hidden buttons.
                button.gameObject.SetActive(vo != null);
                bool greyOut = buttonsToGreyOut.Contains(button.ButtonType);
                button.GreyOut = greyOut;

                if (vo != null)
                {
                    button.SetTimerText(vo.TimerText);
                }
                
                if(button.buttonText != null)
                {
                    string buttonString;
                    if(buttonsLabels.TryGetValue(button.ButtonType, out buttonString))
                    {
                        // A configured label is treated as a localization key; without one, index
                        // 0 restores the button's default text.
                        button.buttonText.SetLocalizedText(Localize.Text(buttonString));
                    }
                    else
                    {
                        //Fallback to default
                        button.buttonText.Index = 0;
                    }
                }

                int calloutID;
                // Callouts are set only for greyed buttons that have an id, so other buttons keep
                // the callout index they had before.
                if (greyOut && buttonCalloutIDs.TryGetValue(button.ButtonType, out calloutID))
                {
                    button.CalloutTextIndex = calloutID;
                }
            }
        }

        private void OnActiveButtonClicked(WorldMapRingMenuButtonType buttonType)
        {
            ButtonClicked.Fire(buttonType);
        }
    }
}

/*
 * Shows the ring menu buttons for a building and reports their clicks. Awake collects each child
 * button component by its type and forwards its clicks through ButtonClicked. SetUpView then turns
 * a status VO into the skip price, title, optional level line, happiness badge and the visible and
 * greyed-out buttons, and repositions the circular list. One hashtable of substitution values is
 * shared by the upgrade text and its callout, so writing its level updates both.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using System.Collections;
using System.Collections.Generic;

namespace com.elroria.warlands.ringMenu
{
    public class LocationRingMenuPanelView : AObjectFollowingPanelView
    {
        [HeaderAttribute("Panel")]
        [SerializeField]
        private Text hardCurrencySkipText;

        [SerializeField]
        private UILocalizeText upgradeText;

        [SerializeField]
        private TextIdCallOutComponent upgradeCallout;

        [SerializeField]
        private UILocalizeText titleText;

        [SerializeField]
        private UILocalizeText secondTitleText;

        [SerializeField]
        private UICircularList circularList;

        [SerializeField]
        private GameObject decorationParent;

        private Dictionary<BuildingSelectionButtonType, CastleRingmenuButtonComponent> registeredButtons;

        public event GenericEvent<BuildingSelectionButtonType> ButtonClicked;

        private Text decorationText;

        private Hashtable upgradeLevelHashtable;

        protected override void Awake()
        {
            base.Awake();

            registeredButtons = new EnumDictionary<BuildingSelectionButtonType, CastleRingmenuButtonComponent>();
            foreach (CastleRingmenuButtonComponent button in GetComponentsInChildren<CastleRingmenuButtonComponent>())
            {
                // The dictionary is keyed by ButtonType, so a later child with the same type
                // replaces the earlier entry, yet both stay subscribed to clicks.
                registeredButtons[button.ButtonType] = button;
                button.Clicked += OnButtonClicked;
            }

            decorationText = decorationParent.GetComponentInChildren<Text>();
            // The level starts at -1 until the first SetUpView writes the required upgrade level.
            upgradeLevelHashtable = new Hashtable { { "{LEVEL}", -1 } };
            upgradeText.Hashtable = upgradeLevelHashtable;
            upgradeCallout.Hashtable = upgradeLevelHashtable;
        }

        public void SetUpView(LocationRingMenuStatusVO statusVO)
        {
            hardCurrencySkipText.text = statusVO.HardCurrencySkipAmount.ToString();

            titleText.SetKey(statusVO.TitleTextId);

            ShowLevel(statusVO);
            ShowHappiness(statusVO);

            // This set holds the buttons to show. A registered button is active only if it is
            // listed here, and greyed out only if it is in ButtonsToGreyOut.
            HashSet<BuildingSelectionButtonType> missingButtons = new HashSet<BuildingSelectionButtonType>(statusVO.ButtonsToView);
            HashSet<BuildingSelectionButtonType> greyedOutButtons = new HashSet<BuildingSelectionButtonType>(statusVO.ButtonsToGreyOut);

            foreach (BuildingSelectionButtonType type in registeredButtons.Keys)
            {
                CastleRingmenuButtonComponent rb = registeredButtons[type];
                rb.gameObject.SetActive(missingButtons.Contains(type));
                rb.GreyOut = greyedOutButtons.Contains(type);
            }

            upgradeLevelHashtable["{LEVEL}"] = statusVO.RequieredUpgradeLevel;
            // Picks text index 1 when the upgrade button is greyed out, else 0.
            upgradeText.Index = greyedOutButtons.Contains(BuildingSelectionButtonType.Upgrade) ? 1 : 0;

            // Called after the activity changes above, so the list is laid out with the current
            // set of active buttons.
            circularList.RepositionNow();
        }

        private void ShowHappiness(LocationRingMenuStatusVO statusVO)
        {
            // The badge appears only for a Ready building with non-zero happiness.
            if (statusVO.Happiness == 0 || statusVO.BuildingStatus != BuildingStatus.Ready)
            {
                decorationParent.SetActive(false);
            }
            else
            {
                decorationText.text = statusVO.Happiness.ToString();
                decorationParent.SetActive(true);
            }
        }

        private void ShowLevel(LocationRingMenuStatusVO statusVO)
        {
            // A level of 0 or below hides the second title. A positive level gets its own
            // hashtable, separate from the shared upgrade one.
            if (statusVO.Level > 0)
            {
                Hashtable keyHash = new Hashtable { { "{LEVEL}", statusVO.Level } };
                secondTitleText.Hashtable = keyHash;
                secondTitleText.gameObject.SetActive(true);
            }
            else
            {
                secondTitleText.gameObject.SetActive(false);
            }
        }

        private void OnButtonClicked(BuildingSelectionButtonType clickedType)
        {
            ButtonClicked.Fire(clickedType);
        }
    }
}

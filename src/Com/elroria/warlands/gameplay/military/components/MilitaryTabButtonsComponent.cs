/*
 * A row of military tab buttons, each identified by a military type and production type pair. A
 * click raises TabButtonClickHandler with the clicked pair, then disables that tab's button and
 * enables all the others, marking it as selected. Single tabs can be shown or hidden by pair, and
 * the whole row's visibility follows the dialog mode.
 */
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    public class MilitaryTabButtonsComponent
        : MonoBehaviour
    {
        [SerializeField]
        MilitaryTabButtonComponent[] tabButtons;

        public event GenericEvent<MilitaryType, MilitaryProductionType> TabButtonClickHandler;

        public int InstanceIdentifier;

        /// <summary>
        /// Only the first tab matching both types changes; if no tab matches, nothing happens.
        /// </summary>
        public void UpdateButtonVisibility(bool visible, MilitaryType militaryType, MilitaryProductionType productionType)
        {
            MilitaryTabButtonComponent matchedMilitaryTabButton = null;
            for (int i = 0; i < tabButtons.Length; i++)
            {
                MilitaryTabButtonComponent tabButton = tabButtons[i];
                if (tabButton.MilitaryType == militaryType && tabButton.MilitaryProductionType == productionType)
                {
                    matchedMilitaryTabButton = tabButton;
                    break;
                }
            }
            if (matchedMilitaryTabButton != null)
            {
                matchedMilitaryTabButton.gameObject.SetActive(visible);
            }
        }

        public void UpdateButtonsVisibility(MilitaryDialogMode mode)
        {
            // Starts false, so any mode other than Default, including modes not listed, hides the
            // row.
            bool isVisible = false;
            switch (mode)
            {
                    case MilitaryDialogMode.Default:
                    isVisible = true;
                    break;
                    case MilitaryDialogMode.BattlePreperation:
                    isVisible = false;
                    break;
                    default:
                    break;
            }
            gameObject.SetActive(isVisible);
        }

        public void UI_OnTabButtonClick(MilitaryTabButtonComponent component)
        {
            // Listeners see the event before the buttons' interactable states change.
            TabButtonClickHandler.Fire(component.MilitaryType, component.MilitaryProductionType);
            SetButtonsInteraction(component.MilitaryType, component.MilitaryProductionType);
        }

        public void SetButtonsInteraction(MilitaryType militaryType, MilitaryProductionType militaryProductionType)
        {
            for (int i = 0; i < tabButtons.Length; i++)
            {
                MilitaryTabButtonComponent tabButton = tabButtons[i];
                // Each tab GameObject needs a Button component for this lookup.
                Button tabButtonComponent = tabButton.gameObject.GetComponent<Button>();
                // A tab is non-interactable exactly when both of its types equal the given pair.
                tabButtonComponent.interactable = !(tabButton.MilitaryType == militaryType && tabButton.MilitaryProductionType == militaryProductionType);
            }
        }

        /// <summary>
        /// Note the parameter order, production type first. Returns the tab's index in tabButtons,
        /// or -1 when none matches.
        /// </summary>
        public int GetButtonIndex(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            for (int i = 0; i < tabButtons.Length; i++)
            {
                MilitaryTabButtonComponent tabButton = tabButtons[i];
                if (tabButton.MilitaryProductionType == militaryProductionType && tabButton.MilitaryType == militaryType)
                {
                    return i;                    
                }
            }
            return -1;
        }
    }
}

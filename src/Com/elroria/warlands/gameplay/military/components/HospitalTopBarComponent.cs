/*
 * Hospital top bar that shows how full the hospital is, as a slider with a localized
 * amount-of-capacity label. It also has a heal-all button whose label and enabled state follow the
 * heal-all cost. Clicking the button raises HealAllButtonClickEvent.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    public class HospitalTopBarComponent : MonoBehaviour
    {
        [SerializeField] private Slider progressBar;
        [SerializeField] private Text progressBarText;
        [SerializeField] private UILocalizeText healCostsButtonText;
        [SerializeField] private Button healCostsButton;

        public event GenericEvent HealAllButtonClickEvent;

        public void UI_OnHealAllButtonClicked()
        {
            HealAllButtonClickEvent.Fire();
        }

        public void UpdateProgressBar(int hospitalCapacity, int hospitalAmount)
        {
            progressBarText.text = Localize.Text("value_proportional_value", hospitalAmount, hospitalCapacity);
            // The maximum is set before the value because Unity's Slider clamps value to its
            // current range; with an old maximum of 10, setting 15 first would store 10.
            progressBar.maxValue = hospitalCapacity;
            progressBar.value = hospitalAmount;
        }

        public void UpdateHealAllButton(float healAllCosts)
        {
            // Set button text
            healCostsButtonText.Hashtable = new System.Collections.Hashtable{{"{AMOUNT}", healAllCosts}};

            // Disable button when heal all cost is 0
            healCostsButton.interactable = (healAllCosts != 0);
        }

        /// <summary>
        /// Returns the Amount of the first cost whose type is "reviveAll", or 0 when the list holds
        /// none.
        /// </summary>
        private float GetCostPerUnit(List<CostVO> costs)
        {
            const string ReviveAllConstant = "reviveAll";
            for (int i = 0; i < costs.Count; i++)
            {
                CostVO cost = costs[i];
                if (cost.CostType == ReviveAllConstant)
                {
                    return cost.Amount;
                }
            }
            return 0;
        }
    }
}

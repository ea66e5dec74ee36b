/*
 * Fills one row from an AllianceResourceTransferItemVO and mirrors its slider in the chosen-amount
 * text; callers read the choice back through SliderValue.
 */
using com.elroria.warlands.gameplay.alliance;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.kingdoms.components.sendDialog
{
    /// <summary>
    /// One resource row of the alliance trading tab: its icon, the amount held and a slider from 0
    /// to the most that can be sent; SliderValue is the amount chosen.
    /// </summary>
    public class AllianceSendListItemComponent : MonoBehaviour
    {
        [SerializeField] private Image resourceIcon;
        [SerializeField] private Text sourceAmountText;
        [SerializeField] private Text chosenAmountText;
        [SerializeField] private Slider amountSlider;

        private AllianceResourceTransferItemVO itemVO;

        public AllianceResourceTransferItemVO ItemVO
        {
            get { return itemVO; }
            set
            {
                itemVO = value;
                resourceIcon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(value.BalancingVO.Id);
                sourceAmountText.text = Localize.Number(value.AmountSource, 0, LocalizeRoundOption.Round);
                amountSlider.minValue = 0;
                // The slider is bounded by Capacity, not by AmountSource; assigning ItemVO again
                // resets the choice, and the text with it, to 0.
                amountSlider.maxValue = value.Capacity;
                amountSlider.value = 0;
                UpdateChosenAmount();
            }
        }

        public float SliderValue
        {
            // Returned as the slider's float, while the text shows it cut to an int.
            get { return amountSlider.value; }
        }

        public void UI_OnSliderChanged()
        {
            UpdateChosenAmount();
        }

        private void UpdateChosenAmount()
        {
            // The cast drops the fraction before formatting, so 12.7 shows as 12.
            chosenAmountText.text = Localize.Number((int)amountSlider.value, 0, LocalizeRoundOption.Round);
        }
    }
}

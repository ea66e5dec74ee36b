/*
 * One row of a resource transfer chooser: a slider and an input field pick how much of a resource
 * moves from a source stock to a destination stock. The row shows both stocks as they would be
 * after the move. Setting Resource wires the row up: it subscribes to both stock items'
 * ValueChanged, computes the destination capacity and slider range, and fills the texts. Slider
 * and input changes both end in UpdateResouceValue, which writes ChosenAmount into the VO and
 * fires ChangeResourceAmountEvent. Stock changes recompute the range and reapply ChosenAmount,
 * with rangeOfValues as the upper bound for both the slider and the input.
 */
using com.elroria.warlands.gameplay.alliance.view.vo;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class ResourceAmountChooseListItemComponent : MonoBehaviour
    {
        /// <summary>
        /// Fired with the source stock item's id and the chosen amount.
        /// </summary>
        public event GenericEvent<int, int> ChangeResourceAmountEvent;

        [SerializeField] private UILocalizeText resourceNameValueText;
        [SerializeField] private Slider resourceAmountSlider;
        [SerializeField] private InputField chosenAmountInputField;
        [SerializeField] private Text sourceAmountValueText;
        [SerializeField] private UILocalizeText destinationAmountValueText;
        [SerializeField] private Image resourcePortrait;
        [SerializeField] private Image sourceIcon;
        [SerializeField] private Image destinationIcon;
        [SerializeField] private KingdomIconType kingdomIconType;
        private ResourceAmountChooseItemVO resource;
        /// <summary>
        /// Destination total shown next to the new destination amount when the capacity is limited.
        /// </summary>
        private int destinationCapacity;
        /// <summary>
        /// Largest amount that may be chosen. DetermineDestinationCapacity sets it, and it becomes
        /// the slider maximum and the input clamp.
        /// </summary>
        private int rangeOfValues;
        /// <summary>
        /// Selects the two-value template in UpdateTextFields.
        /// </summary>
        private bool destinationStockCapacityIsLimited;

        public ResourceAmountChooseItemVO Resource
        {
            set
            {
                this.resource = value;

                int id = this.resource.SourceStockItem.Id;
                this.SetResourceName(id.ToString());
                this.ResourcePortraitSprite = Singleton<SpriteProvider>.Instance.GetSprite(id);

                this.resource.SourceStockItem.ValueChanged += OnValuesChanged;
                this.resource.DestinationStockItem.ValueChanged += OnValuesChanged;
                // Must run before InitSliderValues, because it sets rangeOfValues, which becomes
                // the slider's maximum.
                this.destinationCapacity = DetermineDestinationCapacity();

                this.InitSliderValues(value);
                this.UpdateTextFields();
                ChangeKingdomIcon(resource.SourceKingdomType);
            }

            get { return this.resource; }
        }

        public Sprite ResourcePortraitSprite
        {
            set
            {
                this.resourcePortrait.sprite = value;
            }
        }

        public void ChangeKingdomIcon(KingdomType kingdom) {
            this.sourceIcon.sprite = this.kingdomIconType.GetSprite(kingdom);
        }

        /// <summary>
        /// Setting the slider to 0 can fire OnSliderChanged when the value changes; the explicit
        /// update then sends 0 either way.
        /// </summary>
        public void Reset()
        {
            this.resourceAmountSlider.value = 0f;
            this.UpdateResouceValue(0);
            this.UpdateTextFields();
        }

        private void OnEnable()
        {
            // On the first enable Resource is not yet set, and the Resource setter subscribes
            // instead.
            if (this.resource == null)
            {
                return;
            }

            this.resource.SourceStockItem.ValueChanged += OnValuesChanged;
            this.resource.DestinationStockItem.ValueChanged += OnValuesChanged;
        }

        /// <summary>
        /// OnDisable does nothing when Resource was never set, like OnEnable.
        /// </summary>
        private void OnDisable()
        {
            if (this.resource == null)
            {
                return;
            }

            this.resource.SourceStockItem.ValueChanged -= OnValuesChanged;
            this.resource.DestinationStockItem.ValueChanged -= OnValuesChanged;
        }

        private void OnDestroy()
        {
            if (this.resource != null)
            {
                this.resource.SourceStockItem.ValueChanged -= OnValuesChanged;
                this.resource.DestinationStockItem.ValueChanged -= OnValuesChanged;
            }
            // Also removes the slider listener added by InitSliderValues, which OnDisable leaves
            // in place.
            this.resourceAmountSlider.onValueChanged.RemoveListener(OnSliderChanged);
        }

        /// <summary>
        /// The passed value is ignored; capacity and range are recomputed from both stocks. When
        /// ChosenAmount is written back, Unity's Slider clamps it into the new range, and a changed
        /// value goes through OnSliderChanged.
        /// </summary>
        private void OnValuesChanged(int value)
        {
            this.destinationCapacity = this.DetermineDestinationCapacity();
            this.SetSliderValues(this.resource);
            this.UpdateTextFields();
        }

        private void InitSliderValues(ResourceAmountChooseItemVO vo)
        {
            this.resourceAmountSlider.minValue = 0;
            this.resourceAmountSlider.maxValue = this.rangeOfValues;
            this.resourceAmountSlider.value = 0;
            this.resourceAmountSlider.onValueChanged.AddListener(this.OnSliderChanged);
        }

        private void SetSliderValues(ResourceAmountChooseItemVO vo)
        {
            this.resourceAmountSlider.maxValue = this.rangeOfValues;
            this.resourceAmountSlider.value = (float)vo.ChosenAmount;
        }

        /// <summary>
        /// A DestinationStockCapacity of 0 counts as unlimited: the whole source stock can be sent
        /// and the sum of both stocks is returned. With capacity 600, source 100 and destination
        /// 200 give range 100 and result 300. Source 500 and destination 200 give range 600 - 200 =
        /// 400 and result 600. Destination 700 gives a negative range, which is clamped to 0 with
        /// the slider and input disabled.
        /// </summary>
        private int DetermineDestinationCapacity()
        {
            int result = 0;
            bool enableUI = true;
            int amountTotal = this.resource.SourceStockItem.CurrentIntValue + this.resource.DestinationStockItem.CurrentIntValue;
            if (this.resource.DestinationStockCapacity == 0)
            {
                this.rangeOfValues = this.resource.SourceStockItem.CurrentIntValue;
                return amountTotal;
            }

            this.destinationStockCapacityIsLimited = true;

            if (amountTotal > this.resource.DestinationStockCapacity)
            {
                this.rangeOfValues = this.resource.DestinationStockCapacity - this.resource.DestinationStockItem.CurrentIntValue;
                if (this.rangeOfValues < 0)
                {
                    this.rangeOfValues = 0;
                    enableUI = false;
                }
                result = this.resource.DestinationStockCapacity;
            }
            else
            {
                this.rangeOfValues = this.resource.SourceStockItem.CurrentIntValue;
                result = amountTotal;
            }

            this.resourceAmountSlider.enabled = enableUI;
            this.chosenAmountInputField.enabled = enableUI;

            return result;
        }

        /// <summary>
        /// Example: source 500, destination 200, chosen 100 and capacity 600 show 400 at the
        /// source. When limited, the template gets {0} = 300 and {1} = 600; when unlimited the text
        /// is just 300.
        /// </summary>
        private void UpdateTextFields()
        {
            int chosenAmount = (int)this.resourceAmountSlider.value;
            if (chosenAmount < 0)
            {
                chosenAmount = 0;
            }

            this.chosenAmountInputField.text = chosenAmount.ToString();

            this.sourceAmountValueText.text = Localize.Number(this.resource.SourceStockItem.CurrentIntValue - chosenAmount, 0, LocalizeRoundOption.Round);
            string newValue = Localize.Number(this.resource.DestinationStockItem.CurrentIntValue + chosenAmount, 0, LocalizeRoundOption.Round);
            if (this.destinationStockCapacityIsLimited == true)
            {
                this.destinationAmountValueText.Hashtable = new Hashtable { { "{0}", newValue }, { "{1}", Localize.Number(this.destinationCapacity, 0, LocalizeRoundOption.Round) } };
            }
            else
            {
                this.destinationAmountValueText.text = newValue;
            }
        }

        /// <summary>
        /// Picks the TextIds entry equal to the resource id. With no match Index keeps its old
        /// value; with several matches the last one wins.
        /// </summary>
        private void SetResourceName(string textid)
        {
            for (int i = 0; i < this.resourceNameValueText.TextIds.Length; i++)
            {
                if (this.resourceNameValueText.TextIds[i] == textid)
                {
                    this.resourceNameValueText.Index = i;
                }
            }
        }
        /// <summary>
        /// Called from the input field's UI event. Text that does not parse leaves newValue at 0.
        /// The value is clamped to between 0 and rangeOfValues.
        /// </summary>
        public void UI_OnInputFieldChanged()
        {
            string inputFieldValue = this.chosenAmountInputField.text;
            int newValue = 0;
            if (string.IsNullOrEmpty(inputFieldValue) == false)
            {
                int.TryParse(inputFieldValue, out newValue);
            }

            if (newValue > this.rangeOfValues || newValue < 0)
            {
                newValue = Mathf.Clamp(newValue, 0, this.rangeOfValues);
                this.chosenAmountInputField.text = newValue.ToString();
            }

            // Setting the slider may call OnSliderChanged, which fires the event as well. The
            // explicit update below fires it again with the same newValue.
            this.resourceAmountSlider.value = newValue;

            this.UpdateResouceValue(newValue);
        }

        /// <summary>
        /// Ignores the argument and reads the slider, truncating to int, so no fractional amount
        /// reaches ChosenAmount.
        /// </summary>
        private void OnSliderChanged(float arg0)
        {
            this.UpdateTextFields();
            this.UpdateResouceValue((int)this.resourceAmountSlider.value);
        }

        private void UpdateResouceValue(int amount)
        {
            // Goes through the Resource getter, so Resource must already be set or this throws.
            this.Resource.ChosenAmount = amount;
            this.ChangeResourceAmountEvent.Fire(this.Resource.SourceStockItem.Id, amount);
        }
    }
}

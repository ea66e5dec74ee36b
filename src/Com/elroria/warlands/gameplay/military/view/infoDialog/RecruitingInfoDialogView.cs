/*
 * Shows the recruitment or healing dialog for one military item and turns the player's chosen
 * amount into a recruit request. UpdateRecruitingInfoDialog has to run first: it stores the VO,
 * builds the buff rows, one cost row per recruiting cost resource plus a time row, and sets the
 * slider's range and start value from the player's resources and slot capacities. After that,
 * UpdateResources swaps in new resource amounts. Slider moves and typed amounts re-run every row's
 * ResourceCalculator, so costs and time scale with the chosen amount. The recruit and info buttons
 * raise events carrying unit data for a listener to act on.
 */
using System;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Utils.TaskQueue;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.builder;
using Elroria.Utils;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.extensionMethods;
using com.elroria.warlands.gameplay.military.components;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.uiWidgets.enums;
using com.elroria.warlands.audio.components;
using com.elroria.warlands.uiWidgets;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.military.view.infoDialog
{
    public class RecruitingInfoDialogView : InfoDialogView
    {
        /// <summary>
        /// Lowest amount the text field accepts; typed values below it are raised to it.
        /// </summary>
        private const int MinSliderValue = 1;

        public event GenericEvent<RecruitUnitVO> RecruitButtonClickEvent;
        /// <summary>
        /// Carries the id from GetSoldierId, which for hospital items is the linked soldier rather
        /// than the item's own id.
        /// </summary>
        public event GenericEvent<int> InfoButtonClickEvent;

        [Header("Recruitment")]
        [SerializeField]
        private GameObject resourceList;
        [SerializeField]
        private GameObject resourceItemTemplate;
        [SerializeField]
        private InputField sliderInputField;
        [SerializeField]
        private Text sliderTotalText;
        [SerializeField]
        private Slider slider;
        [SerializeField]
        private GameObject sliderGroup;
        [SerializeField]
        private Button recruitButton;
        [SerializeField]
        private Button healButton;
        [SerializeField]
        private UILocalizeText buttonText;
        [SerializeField]
        private MultiAudioButtonComponent audioButton;
        [SerializeField]
        private GameObject gemIconGO;    
        /// <summary>
        /// Capacity passed to the gem SetSliderMaxValue call when recruiting, so it bounds the
        /// slider for gem-paid recruitment.
        /// </summary>
        [SerializeField]
        private int MaximumPayablePremiumAmount = 20000;
        /// <summary>
        /// Cost text colours: the default one when the player holds enough of the resource, the
        /// invalid one when the scaled cost exceeds the stock.
        /// </summary>
        [SerializeField]
        private Color defaultStatColor = Color.white;
        [SerializeField]
        private Color invalidAmountColor = Color.red;

        /// <summary>
        /// Localization keys picked in SetTitle; the healing key is used only for soldiers in
        /// healing production.
        /// </summary>
        [SerializeField]
        private string soldierTitleTextId;
        [SerializeField]
        private string toolTitleTextId;
        [SerializeField]
        private string healingTitleTextId;

        /// <summary>
        /// Set at the end of UpdateRecruitingInfoDialog. Until then UpdateResources does nothing.
        /// CreateCostResource reads it so that icons are set and rows registered only during the
        /// first build.
        /// </summary>
        private bool initDone = false;
        /// <summary>
        /// One cost row per property id, so a resource never gets a second row when the cost
        /// builder runs again.
        /// </summary>
        private readonly Dictionary<int, StatItemComponent> costItemComponents = new Dictionary<int, StatItemComponent>();
        /// <summary>
        /// Rows refreshed by UpdateCostStatItems in creation order: cost rows first, then the time
        /// row.
        /// </summary>
        private readonly List<StatItemComponent> costStatItemComponents = new List<StatItemComponent>();
        /// <summary>
        /// Property IDs that need to be fetched from the model, because they are not already in the RecruitingInfoDialogVO.
        /// When new properties are added to this array make sure to model and update the appropriate VO. 
        /// </summary>
        private static readonly int[] costPropertyIds = {
            PropertyIds.COINS,
            PropertyIds.FOOD,
            PropertyIds.WOOD,
            PropertyIds.STONE,
            PropertyIds.GEM
        };

        public RecruitingInfoDialogVO RecruitingInfoDialogVO { get; private set; }
        
        /// <summary>
        /// Hides the templates so that only instantiated copies are visible, and filters typed
        /// characters through ValidateUtf32 before any data arrives.
        /// </summary>
        protected override void DialogAwake()
        {
            resourceItemTemplate.SetActive(false);
            statItemTemplate.SetActive(false);
            sliderInputField.onValidateInput += InputFieldHelper.ValidateUtf32;
            UpdateSliderTextFields();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Clears every onValidateInput handler, not only the one added in DialogAwake.
            sliderInputField.onValidateInput = null;
        }

        /// <summary>
        /// Full build from a VO. The order matters: the VO is stored first because SetIcon,
        /// CreateStatItems and UpdateSlider read it through the property, and initDone is set only
        /// after the first cost rows are registered.
        /// </summary>
        public void UpdateRecruitingInfoDialog(RecruitingInfoDialogVO dialogVO)
        {
            RecruitingInfoDialogVO = dialogVO;
            UpdateButtonVisibility();

            MilitaryItemVO militaryItem = dialogVO.MilitaryItemVO;
            SetTitle(militaryItem.MilitaryProductionType, militaryItem.MilitaryType);
            SetAudio(militaryItem.MilitaryType);
            SetButtonText(militaryItem.MilitaryType);
            SetUnitImage(militaryItem);
            SetUnitName(militaryItem.Name);
            SetLevel(militaryItem.Level);
            SetIcon(GetSoldierId());

            CreateStatItems(militaryItem);
            UpdateSlider(militaryItem);
            UpdateGemIconVisibility();
            initDone = true;
        }

        /// <summary>
        /// Refreshes resource amounts after the first build. The slider range is recomputed only
        /// when the gem count changed. Otherwise the current slider value is kept and only the cost
        /// texts are redrawn against the new amounts.
        /// </summary>
        public void UpdateResources(RecruitingInfoDialogVO dialogVO)
        {
            if (initDone)
            {
                int previousGemsAmount = RecruitingInfoDialogVO.GemsAmount;
                RecruitingInfoDialogVO = dialogVO;

                if (dialogVO.GemsAmount != previousGemsAmount)
                {
                    UpdateSlider(dialogVO.MilitaryItemVO);
                }

                CreateCostResource(dialogVO.MilitaryItemVO.Costs);
                UpdateCostStatItems();
            }
        }

        /// <summary>
        /// Slider callback: rescales every row to the new amount and mirrors the value into the
        /// text fields.
        /// </summary>
        public void UI_OnSliderValueChanged(Slider slider)
        {
            UpdateCostStatItems();
            UpdateSliderTextFields();
        }

        /// <summary>
        /// Text field callback that clamps a parsed value into MinSliderValue..slider.maxValue. For
        /// example, 500 with a max of 40 becomes 40, and 0 becomes 1. Text that does not parse as
        /// an integer leaves the field and the slider unchanged.
        /// </summary>
        public void UI_OnTextInput()
        {
            var sliderText = sliderInputField.text;

            int result;

            if (!string.IsNullOrEmpty(sliderText) && int.TryParse(sliderText, out result))
            {
                var textValue = Convert.ToInt32(sliderInputField.text);

                if (textValue > slider.maxValue)
                {
                    textValue = (int)slider.maxValue;
                }
                else if (textValue < MinSliderValue)
                {
                    textValue = MinSliderValue;
                }

                sliderInputField.text = textValue.ToString();
                slider.value = textValue;
            }
        }

        public void UI_OnRecruitButtonClicked()
        {
            // The amount is the slider value truncated to an int. The ids and types come from the
            // VO stored by the last update.
            var recruitUnitVO = new RecruitUnitVO
            {
                UnitId = RecruitingInfoDialogVO.MilitaryItemVO.UnitId,
                Amount = (int)slider.value,
                MilitaryProductionType = RecruitingInfoDialogVO.MilitaryItemVO.MilitaryProductionType,
                MilitaryType = RecruitingInfoDialogVO.MilitaryItemVO.MilitaryType,
                KingdomType = RecruitingInfoDialogVO.MilitaryItemVO.KingdomType
            };

            RecruitButtonClickEvent.Fire(recruitUnitVO);
        }

        public void UI_OnInfoButtonClicked()
        {
            InfoButtonClickEvent.Fire(GetSoldierId());
        }

        /// <summary>
        /// Hospital items carry the soldier they heal in LinkedSoldierID, so the icon and the info
        /// request refer to that soldier. Other items use their own UnitId.
        /// </summary>
        private int GetSoldierId() 
        {
            var itemVO = RecruitingInfoDialogVO.MilitaryItemVO;

            if (itemVO is MilitaryHospitalItemVO)
            {
                return (itemVO as MilitaryHospitalItemVO).LinkedSoldierID;
            }

            return itemVO.UnitId; 
        }

        private void UpdateGemIconVisibility()
        {
            // The gem icon is shown only when a recruiting-type cost is paid in gems.
            gemIconGO.SetActive(IsPremium(FrameStatsKeys.COST_TYPE_RECRUITING));
        }

        private void UpdateSlider(MilitaryItemVO militaryItemVO)
        {
            // Healing items cap the slider by the units available to heal. Every other production
            // type is capped by resources and slot capacity.
            bool isHospital = militaryItemVO.MilitaryProductionType == MilitaryProductionType.Healing;
            if (isHospital)
            {
                UpdateSliderForHospital(RecruitingInfoDialogVO);
            }
            else
            {
                UpdateSliderForRecruiting(RecruitingInfoDialogVO);
            }
        }

        /// <summary>
        /// Returns true when any cost of the given type is in gems, stopping at the first match.
        /// </summary>
        private bool IsPremium(string costType)
        {
            var costs = RecruitingInfoDialogVO.MilitaryItemVO.Costs;
            bool isPremium = false;
            for (var i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.CostType == costType && cost.PropertyID == PropertyIds.GEM)
                {
                    isPremium = true;
                    break;
                }
            }
            return isPremium;
        }

        private void CreateStatItems(MilitaryItemVO militaryItemVO)
        {
            // Order: buff rows, then cost rows, then the time row, then one pass that fills every
            // row's text for the current slider value.
            CreateDefaultStatItems(militaryItemVO.Buffs);
            CreateCostResource(militaryItemVO.Costs);
            CreateTimeResource(militaryItemVO);
            UpdateCostStatItems();
        }

        private void UpdateButtonVisibility()
        {
            // Exactly one of the two buttons is shown: heal for healing production, recruit
            // otherwise.
            bool healButtonVisibility = RecruitingInfoDialogVO.MilitaryItemVO.MilitaryProductionType == MilitaryProductionType.Healing;
            recruitButton.gameObject.SetActive(!healButtonVisibility);
            healButton.gameObject.SetActive(healButtonVisibility);
        }
        
        private void SetTitle(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            if (militaryProductionType == MilitaryProductionType.Healing && militaryType == MilitaryType.Soldier)
            {
                Title = Localize.Text(healingTitleTextId);
            }
            else 
            {
                // Military types other than Soldier and Tool leave the title unchanged.
                switch (militaryType)
                {
                    case MilitaryType.Soldier:
                        Title = Localize.Text(soldierTitleTextId);
                        break;
                    case MilitaryType.Tool:
                        Title = Localize.Text(toolTitleTextId);
                        break;
                }
            }
        }

        private void SetAudio(MilitaryType militaryType)
        {
            if (audioButton)
            {
                audioButton.Index = MilitaryTypeIndexConverter.ToIndex(militaryType);
            }
        }

        private void SetButtonText(MilitaryType militaryType)
        {
            // Index 0 for soldiers and 1 for every other type. What each index shows is configured
            // on the localize component.
            buttonText.Index = (militaryType == MilitaryType.Soldier) ? 0 : 1;
        }

        private void CreateDefaultStatItems(List<BuffVO> buffs)
        {   
            var goList = new StatItemBuilder()
                .WithBuffs(buffs)
                .WithTemplate(statItemTemplate)
                .Create();

            foreach (var go in goList)
            {
                go.transform.SetParent(statsList.transform, false);
            }
        }

        /// <summary>
        /// Each SetSliderMaxValue call acts only if the costs contain the matching resource. A
        /// later matching call overwrites the maxValue and value set by an earlier one, so the
        /// wood/stone result wins when present. When there are no costs at all, the slider group is
        /// hidden.
        /// </summary>
        private void UpdateSliderForRecruiting(RecruitingInfoDialogVO dialogVO) 
        {
            if (RecruitingInfoDialogVO.MilitaryItemVO.Costs.Count > 0) 
            {
                // Resets the value to 1 when gems pay for recruiting, before the calls below set
                // the range and value again.
                SetSliderToMinimumIfCostsHasGems();

                SetSliderMaxValue(
                    PropertyIds.COINS,
                    dialogVO.CoinsAmount,
                    FrameStatsKeys.COST_TYPE_RECRUITING, 
                    dialogVO.RecruitmentSlotCapacity);

                SetSliderMaxValue(
                    PropertyIds.GEM,
                    dialogVO.GemsAmount,
                    FrameStatsKeys.COST_TYPE_RECRUITING,
                    MaximumPayablePremiumAmount);

                SetSliderMaxValue(
                    PropertyIds.WOOD,
                    PropertyIds.STONE,
                    dialogVO.WoodAmount,
                    dialogVO.StoneAmount,
                    dialogVO.ProductionSlotCapacity);
            }
            else 
            {
                sliderGroup.SetActive(false);
            }
        }

        /// <summary>
        /// Healing capacity is the smaller of the units on hand (CurrentAmount) and the healing
        /// slots; for example, 12 units with 5 slots gives 5. The coin and gem calls then apply it
        /// as the cap.
        /// </summary>
        private void UpdateSliderForHospital(RecruitingInfoDialogVO dialogVO)
        {
            SetSliderToMinimumIfCostsHasGems();
            var maxCapacity = Math.Min(dialogVO.MilitaryItemVO.CurrentAmount, dialogVO.HealingSlotCapacity);

            SetSliderMaxValue(
                PropertyIds.COINS,
                dialogVO.CoinsAmount,
                FrameStatsKeys.COST_TYPE_RECRUITING,
                maxCapacity);

            SetSliderMaxValue(
                PropertyIds.GEM,
                dialogVO.GemsAmount,
                FrameStatsKeys.COST_TYPE_RECRUITING,
                maxCapacity);
        }

        /// <summary>
        /// Looks for a cost of the given type and resource. On the first match it sets maxValue to
        /// the capacity and a start value, then refreshes the text fields. A balance of zero
        /// disables the recruit button.
        /// </summary>
        private void SetSliderMaxValue(int itemId, int costAmount, string costType, int maxCapacity)
        {
            var costs = RecruitingInfoDialogVO.MilitaryItemVO.Costs;
            for (var i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.CostType == costType && cost.PropertyID == itemId)
                {
                    if (costAmount == 0)
                    {
                        recruitButton.interactable = false;
                    }

                    slider.maxValue = maxCapacity;

                    if (cost.PropertyID == PropertyIds.GEM)
                    {
                        float realPremiumAmount = GetPremiumCostAmount();
                        // Gems narrow the maximum to whole affordable units. For example, 50 gems
                        // at 20 per unit gives 2.5, which is below a capacity of 10, so maxValue
                        // becomes 2 and the slider starts at that maximum.
                        slider.maxValue = (costAmount / realPremiumAmount < maxCapacity) ? (int)(costAmount / realPremiumAmount) : maxCapacity;
                        slider.value = slider.maxValue;
                    }
                    else
                    {
                        // Non-gem resources keep maxValue at the capacity and only start the
                        // slider at the affordable count. For example, 90 coins at 25 each gives
                        // 3, capped by the capacity.
                        int value = Mathf.FloorToInt(costAmount / cost.Amount);
                        Slider.value = Mathf.Min(value, maxCapacity);
                    }

                    UpdateSliderTextFields();
                    break;
                }
            }
        }

        /// <summary>
        /// Gem price per unit, taken from the first gem cost of any cost type. Returns 1 when there
        /// is no gem cost, which keeps the division in SetSliderMaxValue defined.
        /// </summary>
        private float GetPremiumCostAmount()
        {
            var costs = RecruitingInfoDialogVO.MilitaryItemVO.Costs;

            for (var i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.PropertyID == PropertyIds.GEM) 
                {
                    return cost.Amount;
                }
            }

            return 1;
        }

        /// <summary>
        /// Wood/stone variant. Each resource's affordable count is capped at maxCapacity, and the
        /// start value is the smaller of the two. For example, 100 wood at 30 gives 3 and 50 stone
        /// at 20 gives 2, so the slider starts at 2 with maxValue set to the capacity. A resource
        /// absent from the costs keeps 0, which makes the minimum 0. If neither count is positive,
        /// the slider is left as it was.
        /// </summary>
        private void SetSliderMaxValue(int itemId1, int itemId2, int amount1, int amount2, int maxCapacity)
        {
            var costs = RecruitingInfoDialogVO.MilitaryItemVO.Costs;
            int capacity1 = 0;
            int capacity2 = 0;

            for (var i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.PropertyID == itemId1)
                {
                    var count = Mathf.FloorToInt(amount1 / cost.Amount);
                    capacity1 = (count > maxCapacity) ? maxCapacity : count;
                }
                if (cost.PropertyID == itemId2)
                {
                    var count = Mathf.FloorToInt(amount2 / cost.Amount);
                    capacity2 = (count > maxCapacity) ? maxCapacity : count;
                }
            }

            if (capacity1 > 0 || capacity2 > 0)
            {
                var capacity = Math.Min(capacity1, capacity2);

                slider.maxValue = maxCapacity;
                slider.value = capacity;
                UpdateSliderTextFields();
            }
        }

        private void SetSliderToMinimumIfCostsHasGems()
        {
            var costs = RecruitingInfoDialogVO.MilitaryItemVO.Costs;
            for (int i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.CostType == FrameStatsKeys.COST_TYPE_RECRUITING && cost.PropertyID == PropertyIds.GEM)
                {
                    slider.value = 1; // min value, always when using premium resources for recruiting
                    break;
                }
            }
        }

        /// <summary>
        /// Walks the fixed property list, so rows appear in the order coins, food, wood, stone, gem
        /// whatever order the costs arrive in.
        /// </summary>
        private void CreateCostResource(List<CostVO> costs)
        {
            for (int i = 0; i < costPropertyIds.Length; i++)
            {
                var propertyId = costPropertyIds[i];
                CreateCostResource(propertyId, costs);
            }
        }

        /// <summary>
        /// Stores the raw time, speed bonus and floor on the row so that UpdateTimeResource can
        /// rescale it for any slider value.
        /// </summary>
        private void CreateTimeResource(MilitaryItemVO militaryItemVO)
        {
            StatItemComponent component = CreateResourceStatItemGO();
            component.InitialAmount = militaryItemVO.RecruitmentTime;
            component.RecruitmentSpeedBonus = militaryItemVO.RecruitmentSpeedBonus;
            component.MinBuffedRecruitmentTime = militaryItemVO.MinBuffedRecruitmentTime;
            component.Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(SpriteProviderType.IcnFlatTimer);
            costStatItemComponents.Add(component);
            component.ResourceCalculator = UpdateTimeResource;
        }

        /// <summary>
        /// Per-unit time is the raw time divided by the speed bonus when the bonus is positive, and
        /// it is never below MinBuffedRecruitmentTime. It is then multiplied by the slider amount
        /// and rounded half away from zero. For example, 60 with a bonus of 1.5 gives 40, which is
        /// raised to a floor of 45, and 3 units gives 135.
        /// </summary>
        private void UpdateTimeResource(StatItemComponent component)
        {
            float baseCalculatedRecruitmentTime = 0;

            if (component.RecruitmentSpeedBonus > 0)
            {
                baseCalculatedRecruitmentTime = (float)(component.InitialAmount / component.RecruitmentSpeedBonus);
            }
            else
            {
                baseCalculatedRecruitmentTime = component.InitialAmount;
            }

            if (baseCalculatedRecruitmentTime < component.MinBuffedRecruitmentTime)
            {
                baseCalculatedRecruitmentTime = component.MinBuffedRecruitmentTime;
            }

            var time = (int)System.Math.Round(baseCalculatedRecruitmentTime * slider.value, MidpointRounding.AwayFromZero);

            component.Amount.text = Localize.Duration(time, LocalizeDurationOptions.Short);
        }

        /// <summary>
        /// The cost is the per-unit amount times the slider value, floored. It is shown in the
        /// invalid colour when it exceeds the player's stock of that resource; for example, 25 per
        /// unit times 4 is 100, which is invalid with 80 coins. A property id not in the switch is
        /// compared against 0.
        /// </summary>
        private void UpdateCostResource(StatItemComponent component)
        {
            int cost = Mathf.FloorToInt(component.InitialAmount * slider.value);
            int hasAmount=0;
            switch (component.PropertyId)
            {
                case PropertyIds.COINS:
                    hasAmount = RecruitingInfoDialogVO.CoinsAmount;
                    break;
                case PropertyIds.WOOD:
                    hasAmount = RecruitingInfoDialogVO.WoodAmount;
                    break;
                case PropertyIds.STONE:
                    hasAmount = RecruitingInfoDialogVO.StoneAmount;
                    break;
                case PropertyIds.GEM:
                    hasAmount = RecruitingInfoDialogVO.GemsAmount;
                    break;
                case PropertyIds.FOOD:
                    hasAmount = RecruitingInfoDialogVO.FoodAmount;
                    break;
            }
            string valueHexColor;
            if (cost > hasAmount)
            {
                valueHexColor = invalidAmountColor.GetHexColor();
            }
            else 
            {
                valueHexColor = defaultStatColor.GetHexColor();
            }

            // A rich-text colour tag wraps the number so the Text component renders it in the
            // chosen colour.
            component.Amount.text = string.Format("<color={0}>{1}</color>", valueHexColor, cost);
        }
        /// <summary>
        /// Only a recruiting-type cost for this property with no row yet creates a component. Its
        /// amount and calculator are then set, and its icon and registration happen only before
        /// initDone.
        /// </summary>
        private void CreateCostResource(int propertyId, List<CostVO> costs)
        {           
            for (var i = 0; i < costs.Count; i++)
            {
                var cost = costs[i];
                if (cost.CostType == FrameStatsKeys.COST_TYPE_RECRUITING && cost.PropertyID == propertyId)
                {
                    StatItemComponent component = null;

                    if (!costItemComponents.ContainsKey(propertyId))
                    {
                        component = CreateResourceStatItemGO();
                        component.PropertyId = propertyId;

                        costItemComponents[propertyId] = component;
                    }

                    if (component != null)
                    {
                        component.InitialAmount = cost.Amount;

                        if (!initDone)
                        {
                            component.Icon.sprite = Singleton<SpriteProvider>.Instance.GetSprite(propertyId);
                            costStatItemComponents.Add(component);
                        }

                        component.ResourceCalculator = UpdateCostResource;
                    }
                }
            }
        }

        /// <summary>
        /// Instantiates the hidden template, activates the copy and parents it under resourceList
        /// without keeping world position. The template needs a StatItemComponent.
        /// </summary>
        private StatItemComponent CreateResourceStatItemGO()
        {
            GameObject go = Instantiate(resourceItemTemplate);
            go.SetActive(true);
            go.transform.SetParent(resourceList.transform, false);
            return go.GetComponent<StatItemComponent>();
        }

        /// <summary>
        /// Each registered row recomputes its own text through the calculator assigned when the row
        /// was created.
        /// </summary>
        private void UpdateCostStatItems()
        {
            for (int i = 0; i < costStatItemComponents.Count; i++)
            {
                var component = costStatItemComponents[i];
                component.ResourceCalculator.Invoke(component);
            }
        }

        /// <summary>
        /// Puts the value in the input field and " / max" beside it, for example "3" and " / 10".
        /// </summary>
        private void UpdateSliderTextFields() 
        {
            sliderTotalText.text = " / " + slider.maxValue;
            sliderInputField.text = slider.value.ToString();
        }

        /// <summary>
        /// Throws, naming the object, when the slider reference is not assigned in the editor.
        /// </summary>
        public Slider Slider
        {
            get
            {
                if (!slider)
                {
                    throw new System.Exception("The " + typeof(Slider).Name + " is not setup in the Unity editor for " + name + ".cs");
                }
                return slider;
            }
        }
    }
}

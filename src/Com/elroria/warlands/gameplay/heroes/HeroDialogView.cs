/*
 * Drives a hero detail dialog that shows one hero's level, experience, stats, troop power, tools,
 * loot and skins, and lets the player switch heroes, tabs, skins and item transfers. A controller
 * calls SetupHeroView with a HeroInfoVO, which fills each panel in a fixed order; the skin step
 * depends on values set by the earlier stats step. User actions come in through UI_ methods and
 * through selection and drag events from the soldiers and tools tab views, and most of them are
 * passed outward as events rather than changing game data here. The state shared across these
 * paths is the current tab, whether the hero is home, the selected assign item, and the current
 * and browsed skin indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.gameplay.attackWarning.component;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
using com.elroria.warlands.gameplay.military;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using DG.Tweening;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork;

namespace com.elroria.warlands.gameplay.heroes
{
    public class HeroDialogView : ADialogScreenView
    {
        private const int FactionId = 0;

        #region Serialized Fields
        
        [Header("Item Navigator")] [SerializeField]
        private ItemNavigatorComponent itemNavigator;   

        [Header("HeroItem")]
        [SerializeField]
        private GameObject editNameAndSkinGO;
        
        [SerializeField]
        private GameObject vipSkinIndicatorGO;

        [SerializeField]
        private GameObject currentSkinIndicatorGO;

        [SerializeField]
        private GameObject lockedSkinIndicatorGO;

        [SerializeField]
        private GameObject applyCancelSkinGO;

        [SerializeField]
        private UILocalizeText lockedSkinIndicatorText;

        [SerializeField]
        private InputField heroNameEditText;

        [SerializeField]
        private Button cancelNameButton;

        [SerializeField]
        private Button selectedSkinButton;

        [SerializeField]
        private Button applySkinButton;

        [SerializeField]
        private Button previousSkinButton;

        [SerializeField]
        private Button nextSkinButton;

        [SerializeField]
        private Text levelTextValue;

        [SerializeField]
        private UILocalizeText expTextValue;

        [SerializeField]
        private Slider expToLevelBar;

        [SerializeField]
        private GameObject maxExpAlertLabelGO;

        /// <summary>
        /// Checked in array order by SetHeroStateIcon; only the first entry whose EffectType equals
        /// the hero's state supplies the sprite.
        /// </summary>
        [SerializeField]
        private HeroViewStateIcn[] heroStatePossibleIcons;

        [SerializeField]
        private Image heroStateIcon;

        [SerializeField]
        private Button addXpButton;

        [Header("Total Stats")]
        [SerializeField]
        private UILocalizeText totalStrengthText;

        [SerializeField]
        private UILocalizeText totalDefenseText;

        [SerializeField]
        private Slider totalLootProgressBar;

        [SerializeField]
        private UILocalizeText totalLootValueText;
        
        [Header("Soldier Stats")]
        [SerializeField]
        private Slider[] soldierAttackPowerBars;

        [SerializeField]
        private Slider[] soldierDefensePowerBars;

        [SerializeField]
        private Text soldierAttackPowerTextValue;

        [SerializeField]
        private Text soldierDefensePowerTextValue;
        
        [SerializeField]
        private Slider soldierAmountBar;

        [SerializeField]
        private UILocalizeText soldierAmountTextValue;
        
        [SerializeField]
        private Text lootCapacityTextValue;
        
        [SerializeField]
        private Text woundedUnitsValueText;

        [Header("Tools Stats")]
        
        [SerializeField]
        private Text offenseToolsNumber;

        [SerializeField]
        private Text defenseToolsNumber;

        [Header("Hero Stats")]
        
        [SerializeField]
        private Text heroAttackDamageText;

        [SerializeField]
        private Text heroPvpAttackDamageText;

        [SerializeField]
        private Text heroPveAttackDamageText;

        [SerializeField]
        private Text heroDefenseDamageText;

        [SerializeField]
        private Text heroReputationText;

        [SerializeField]
        private Text heroHonorText;

        [SerializeField]
        private Text heroFearText;

        [SerializeField]
        private Text heroLuckText;

        [SerializeField]
        private Text heroSightRadiusText;

        [SerializeField]
        private Text heroLootCapacityText;
        
        [SerializeField]
        private Text heroMoveSpeedText;
        
        [Header("FooterArea")]

        [SerializeField]
        private GameObject transferArea;

        [SerializeField]
        private Slider quantityTransferSlider;

        [SerializeField]
        private InputField quantityInputText;

        [SerializeField]
        private Text castleQuantityText;

        [SerializeField]
        private UILocalizeText transferInfoText;

        [SerializeField]
        private Image transferInfoUnitIcon;
        
        [SerializeField]
        private UILocalizeText messageAreaText;

        /// <summary>
        /// Index 0 is used while the hero is in the home castle and index 1 otherwise, so the array
        /// needs two entries when it is not empty.
        /// </summary>
        [SerializeField]
        private Color[] messageColors;

        [Header("TabManagement")]
        [SerializeField]
        private TabReferences[] tabs;
        
        #endregion
        
        #region Non-serialized Fields
        
        private HeroDialogSoldiersTabView unitsAssignController;

        private HeroDialogToolsTabView toolsController;
        
        /// <summary>
        /// The one item currently selected across both tab views; the info and transfer actions
        /// read its ItemID and expect it to be set.
        /// </summary>
        private HeroDialogAssignViewItem assignItemSelected;

        /// <summary>
        /// Set from the hero's state in SetupHeroView; it picks both the idle message index and the
        /// message colour.
        /// </summary>
        private bool isHeroInCastle;

        private int heroID;
        
        [SerializeField]
        private HeroSkinItemXmlNodeVO currentSkin;
        /// <summary>
        /// Index of the hero's equipped skin in allSkins; Cancel returns to it. It is updated only
        /// when SetSkins finds the skin, otherwise it keeps its earlier value.
        /// </summary>
        private int currentSkinIndex;

        [SerializeField]
        private List<HeroSkinItemXmlNodeVO> allSkins;
        [SerializeField]
        private List<HeroSkinItemXmlNodeVO> availableSkins;

        [SerializeField]
        private HeroSkinItemXmlNodeVO selectedSkin;
        /// <summary>
        /// Index of the skin being browsed; -1 when the equipped skin is not in allSkins, in which
        /// case Next moves to 0 and Previous wraps to the last skin.
        /// </summary>
        private int selectedSkinIndex;
       
        private MilitaryType assignItemTypeSelected;

        private TextIdCallOutComponent StateIconCallouts;
        private TextIdCallOutComponent XPBarCallout;
        private TextIdCallOutComponent AddXPButtonCallout;
        
        private int woundedUnitsAmount;
        
        #endregion
        
        #region Properties

        /// <summary>
        /// Its integer value also indexes tabs, so every value assigned must be a valid index into
        /// that array.
        /// </summary>
        public HeroOverviewTabType CurrentTab { get; set; }

        public event GenericEvent<int> HeroSelectedEvent;
        public event GenericEvent<int, MilitaryType, int> OnNeedItemInfo;
        public event GenericEvent<string> ChangeHeroNameCallback;
        public event GenericEvent<int, MilitaryType> UnitInfoButtonClickEvent;
        public event GenericEvent<int> AddXpClicked;
        public event GenericEvent OnApplySkinButtonClicked;
        public event GenericEvent<int, int> OnCancelSkinButtonClicked;
        public event GenericEvent<int, int> OnPreviousSkinButtonClicked;
        public event GenericEvent<int, int> OnNextSkinButtonClicked;
        public event GenericEvent<HeroSkinItemXmlNodeVO> UpdateRequiredVipLevel;

        /// <summary>
        /// Setting the id also pushes it into both tab views, so it must not be set before
        /// DialogAwake has looked those views up.
        /// </summary>
        public int HeroId
        {
            get
            {
                return heroID;
            }
            set
            {
                unitsAssignController.HeroID = value;
                toolsController.HeroID = value;
                heroID = value;
            }
        }

        public int WoundedUnitsAmount
        {
            get { return woundedUnitsAmount; }
            // Writing the amount also refreshes the wounded units label at once, so the field and
            // its text stay in step.
            set
            {
                woundedUnitsAmount = value;
                woundedUnitsValueText.text = Localize.Number(woundedUnitsAmount);
            }
        }

        public HeroSkinItemXmlNodeVO SelectedSkin
        {
            get
            {
                return selectedSkin;
            }
            set
            {
                selectedSkin = value;
            }
        }

        /// <summary>
        /// Read by UpdateLockedSkinIndicator just after it fires UpdateRequiredVipLevel, so a
        /// handler must set it during that call for the locked text to be current.
        /// </summary>
        public int RequiredSkinVipLevel { get; set; }

        #endregion
        
        #region Init

        /// <summary>
        /// Each hero entity id becomes one navigator category, so the id later passed to
        /// OnCategoryChanged is the hero entity id that HeroSelectedEvent carries.
        /// </summary>
        public void InitializeItemNavigator(List<int> heroEntityIds)
        {
            itemNavigator.ChangeCategoryEvent += OnCategoryChanged;
            
            List<FilterCategory> categories = new List<FilterCategory>();

            foreach (int heroEntityId in heroEntityIds)
            {
                categories.Add(new FilterCategory(heroEntityId));
            }
            
            itemNavigator.Initialize(categories);
        }
        #endregion


        #region Callbacks

        /// <summary>
        /// An enabled cancel-name button means a name edit may be open; clicking it first restores
        /// the saved name so an unconfirmed edit is not left in place when the shown hero changes.
        /// </summary>
        private void OnCategoryChanged(int categoryId)
        {
            if (cancelNameButton.enabled)
            {
                cancelNameButton.onClick.Invoke();
            }
            
            HeroSelectedEvent.Fire(categoryId);
        }
        
        /// <summary>
        /// Looks up the two tab views and the callout components once; the HeroId setter, OnEnable
        /// and the stats methods all rely on these references being set here.
        /// </summary>
        protected override void DialogAwake()
        {
            base.DialogAwake();

            // Both text fields share the same per-character input filter.
            heroNameEditText.onValidateInput += InputFieldHelper.ValidateUtf32;
            quantityInputText.onValidateInput += InputFieldHelper.ValidateUtf32;

            unitsAssignController = GetComponentInChildren<HeroDialogSoldiersTabView>();
            toolsController      = GetComponentInChildren<HeroDialogToolsTabView>();
            
            StateIconCallouts = heroStateIcon.GetComponent<TextIdCallOutComponent>();
            XPBarCallout = expToLevelBar.GetComponent<TextIdCallOutComponent>();
            AddXPButtonCallout = addXpButton.GetComponent<TextIdCallOutComponent>();
        }

        /// <summary>
        /// The idle callbacks are assigned with = so each tab view holds exactly this one handler;
        /// OnDisable sets them to null, while the other events are added and removed as pairs.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            unitsAssignController.AssignItemSelectedEvent += OnSoldierSelected;
            unitsAssignController.AssignmentIsIdleEvent   = UpdateMessageWithIdleText;
            unitsAssignController.StartedDraggingEvent    += UpdateMessageWithDraggingText;

            toolsController.AssignItemSelectedEvent += OnToolSelected;
            toolsController.AssignmentIsIdleEvent   =  UpdateMessageWithIdleText;
            toolsController.StartedDraggingEvent    += UpdateMessageWithDraggingText;
            
            addXpButton.onClick.AddListener(UI_OnAddXpButtonClicked);
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            unitsAssignController.AssignItemSelectedEvent -= OnSoldierSelected;
            unitsAssignController.AssignmentIsIdleEvent = null;
            unitsAssignController.StartedDraggingEvent -= UpdateMessageWithDraggingText;

            toolsController.AssignItemSelectedEvent -= OnToolSelected;
            toolsController.AssignmentIsIdleEvent = null;
            toolsController.StartedDraggingEvent -= UpdateMessageWithDraggingText;
            
            addXpButton.onClick.RemoveListener(UI_OnAddXpButtonClicked);
        }

        /// <summary>
        /// UI_OnChangeTabScreen only switches off the tab stored in CurrentTab, so every tab is
        /// reset here first and then the current one is selected again.
        /// </summary>
        public void ResetTabs()
        {
            for (var i = 0; i < tabs.Length; i++)
            {
                tabs[i].Tab.interactable = true;
                tabs[i].ScreenObject.SetActive(false);
            }
            
            UI_OnChangeTabScreen((int) CurrentTab);
        }

        /// <summary>
        /// Switches off the tab in CurrentTab, stores the new value, then disables the new tab's
        /// button so it cannot be clicked twice and shows its screen. The footer, the parent of the
        /// transfer area, is hidden on the Overview tab, and the message area is reset to the idle
        /// text.
        /// </summary>
        public void UI_OnChangeTabScreen(int screenIndex)
        {
            var current = (int) CurrentTab;
            tabs[current].Tab.interactable              = true;
            tabs[current].ScreenObject.SetActive(false);
            
            CurrentTab = (HeroOverviewTabType) screenIndex;
            
            current = screenIndex;
            tabs[current].Tab.interactable              = false;
            tabs[current].ScreenObject.SetActive(true);

            var overview = CurrentTab == HeroOverviewTabType.Overview;
            transferArea.transform.parent.gameObject.SetActive(!overview);
            
            UpdateMessageWithIdleText();
        }

       

        /// <summary>
        /// Uses the item and type stored by OnItemClicked, so it needs an item to be selected
        /// first.
        /// </summary>
        public void UI_OnInfoButtonClicked()
        {
            UnitInfoButtonClickEvent.Fire(assignItemSelected.ItemID, assignItemTypeSelected);
        }
        #endregion

        #region Public
        

        #region Message Area  
        /// <summary>
        /// Message index 3 is used while dragging on the Units tab and 4 on the Tools tab; on any
        /// other tab the message area is left alone.
        /// </summary>
        public void UpdateMessageWithDraggingText()
        {
            switch (CurrentTab)
            {
                case HeroOverviewTabType.Units:
                    ActivateMessageArea(3);
                    break;
                case HeroOverviewTabType.Tools:
                    ActivateMessageArea(4);
                    break;
            }
        }

        /// <summary>
        /// Idle message indexes: Units uses 1 at home and 0 away, Tools uses 2 at home and 5 away.
        /// Other tabs keep their current message.
        /// </summary>
        public void UpdateMessageWithIdleText()
        {
            switch (CurrentTab)
            {
                case HeroOverviewTabType.Units:
                    ActivateMessageArea(isHeroInCastle ? 1 : 0);
                    break;
                case HeroOverviewTabType.Tools:
                    ActivateMessageArea(isHeroInCastle ? 2 : 5);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Leaves skin browsing mode on close so the dialog opens again showing the name and skin
        /// edit controls.
        /// </summary>
        protected override void ClosingView()
        {
            base.ClosingView();
            SetSelectSkinUIActive(false);
        }

        /// <summary>
        /// The order matters: SetTotalHeroStats writes currentSkin and SelectedSkin, SetSkins then
        /// finds the current skin's index, and the three indicator updates read those results.
        /// </summary>
        public void SetupHeroView(HeroInfoVO heroViewVO)
        {
            isHeroInCastle = heroViewVO.State == DataWorldMapObjectStatusType.IN_HOME_CASTLE;

            SetHeroStateIcon(heroViewVO);
            
            SetTotalHeroStats(heroViewVO);

            SetHeroStats(heroViewVO);

            SetToolsStats(heroViewVO);

            SetHeroTotalAtkPowerValues(heroViewVO);

            SetHeroTotalDefensePowerValues(heroViewVO);

            SetAddXpButton(heroViewVO);

            SetSkins(heroViewVO);
            
            UpdateVipSkinIndicator();
            UpdateCurrentSkinIndicator();
            UpdateLockedSkinIndicator();
        }

        private void SetSkins(HeroInfoVO heroViewVo)
        {
            // These lists are stored as given, so the browse and lock checks below work on the
            // same list objects as the info object.
            allSkins        = heroViewVo.AllSkins;
            availableSkins  = heroViewVo.AvailableSkins;
          
            selectedSkinIndex = -1;
            // Matches by Id rather than by object, so the skin from heroViewVo.Skin is found even
            // when it is a separate instance from the list entry.
            for (int i = 0; i < allSkins.Count; i++)
            {
                if (allSkins[i].Id == currentSkin.Id)
                {
                    selectedSkinIndex = i;
                    currentSkinIndex = i;
                    break;
                }
            }

            // Clearing currentSkin makes UpdateCurrentSkinIndicator hide the current skin marker
            // for a skin that is not in the list.
            if (selectedSkinIndex == -1)
            {
                currentSkin = null;
            }
        }

        private void SetHeroStateIcon(HeroInfoVO heroViewVO)
        {
            // When no entry matches the state, the icon keeps the sprite from the previous hero.
            for (var i = 0; i < heroStatePossibleIcons.Length; i++)
            {
                if (heroStatePossibleIcons[i].EffectType == heroViewVO.State)
                {
                    heroStateIcon.sprite = heroStatePossibleIcons[i].Icon;
                    break;
                }
            }

            // States other than these four leave the callout index as it was.
            switch (heroViewVO.State)
            {
                case DataWorldMapObjectStatusType.ON_WORLD_MAP_MOVING:
                case DataWorldMapObjectStatusType.ON_WORLD_MAP_FLEEING:
                    StateIconCallouts.Index = 2;
                    break;
                case DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE:
                    StateIconCallouts.Index = 3;
                    break;
                case DataWorldMapObjectStatusType.IN_HOME_CASTLE:
                    StateIconCallouts.Index = 0;
                    break;
            }
        }

        private void SetTotalHeroStats(HeroInfoVO heroViewVO)
        {
            itemNavigator.SetLabel(heroViewVO.Name);

            heroNameEditText.text = heroViewVO.Name;

            levelTextValue.text = Localize.Number(heroViewVO.Level);
            
            // Both the equipped and the browsed skin start as the hero's skin; SetSkins and the
            // indicator updates read these values.
            currentSkin = heroViewVO.Skin;
            SelectedSkin = heroViewVO.Skin;

            // With zero total experience the whole experience section is skipped, so the bar, text
            // and callouts keep their previous values.
            if ((int) heroViewVO.TotalEXP != 0)
            {
                // Full experience means EXP has reached XpCap, the same test that disables
                // addXpButton in SetAddXpButton. In that case the add-XP callout is made
                // interactable while the button itself is not.
                var completeExp = heroViewVO.EXP >= heroViewVO.XpCap;

                var hashtableLevelUI = new Hashtable
                {
                    { "{AMOUNT}", Localize.Number(heroViewVO.EXP) },
                    { "{MAX}", Localize.Number(heroViewVO.TotalEXP) }
                };
                
                if (completeExp)
                {
                    expToLevelBar.value = 1f;
                    expTextValue.Index = 1;
                    XPBarCallout.Index = 1;
                    // Overwrites the localized total with the raw XpCap value, so the
                    // full-experience callout shows the cap rather than TotalEXP.
                    hashtableLevelUI["{MAX}"] = heroViewVO.XpCap;
                    AddXPButtonCallout.Interactable = true;
                    AddXPButtonCallout.Hashtable = hashtableLevelUI;
                    
                    maxExpAlertLabelGO.SetActive(true);
                }
                else
                {
                    XPBarCallout.Index = 0;
                    XPBarCallout.Hashtable = hashtableLevelUI;
                    
                    expToLevelBar.value = heroViewVO.LevelProgress;
                    expTextValue.Index = 0;
                    expTextValue.Hashtable = new Hashtable
                    {
                        {"{0}", Localize.Number(heroViewVO.EXP)},
                        {"{1}", Localize.Number(heroViewVO.TotalEXP)}
                    };

                    AddXPButtonCallout.Interactable = false;
                    maxExpAlertLabelGO.SetActive(false);
                }
            }

            lootCapacityTextValue.text = heroViewVO.SoldiersLootCapacity.ToString();
        }

        /// <summary>
        /// Fills three stacked sliders from per-regiment power: the first is always full, the
        /// second shows everything except infantry, the third shows cavalry only. Example with a
        /// max of 1 and infantry 50, cavalry 30, range 20 (total 100): values 1, 0.5 and 0.3, so
        /// the steps between bars are 0.5 infantry, 0.2 range and 0.3 cavalry. A total of zero or
        /// less empties all three instead of dividing by it.
        /// </summary>
        private static void DistributePowerThroughSliderValues(float totalPowerValue, Dictionary<RegimentTypeName, float> powerValues, Slider[] powerSliders)
        {
            var maximumFillValue = powerSliders[0].maxValue;
            
            if (totalPowerValue > 0)
            {
                powerSliders[0].value = maximumFillValue;
                powerSliders[1].value = (totalPowerValue - powerValues[RegimentTypeName.Infantry]) * maximumFillValue / totalPowerValue;
                powerSliders[2].value = powerValues[RegimentTypeName.Cavalry] * maximumFillValue / totalPowerValue;
            }
            else
            {
                powerSliders[0].value = 0;
                powerSliders[1].value = 0;
                powerSliders[2].value = 0;
            }
        }

        private void SetHeroTotalDefensePowerValues(HeroInfoVO heroViewVO)
        {
            // The total adds only the three regiment types, so the dictionary must hold Infantry,
            // Cavalry and Range keys.
            var totalPowerValue = heroViewVO.DefenseFightPower[RegimentTypeName.Infantry] + heroViewVO.DefenseFightPower[RegimentTypeName.Cavalry] + heroViewVO.DefenseFightPower[RegimentTypeName.Range];
            DistributePowerThroughSliderValues(totalPowerValue, heroViewVO.DefenseFightPower, soldierDefensePowerBars );
            soldierDefensePowerTextValue.text = Localize.Number(totalPowerValue);
        
            totalDefenseText.Hashtable = new Hashtable
            {
                {"{AMOUNT}", heroViewVO.TotalDefense.ToString()}
            };
        }

        private void SetAddXpButton(HeroInfoVO heroViewVO)
        {
            // The button can be used only while experience is below the cap; at or above it the
            // callout set in SetTotalHeroStats takes over.
            addXpButton.interactable = heroViewVO.EXP < heroViewVO.XpCap;
        }

        private void SetHeroTotalAtkPowerValues(HeroInfoVO heroViewVO)
        {
            // Same three-key sum as the defense version; the total is also the divisor for the
            // slider split.
            var totalPowerValue = heroViewVO.AttackFightPower[RegimentTypeName.Infantry] +
                                  heroViewVO.AttackFightPower[RegimentTypeName.Cavalry] +
                                  heroViewVO.AttackFightPower[RegimentTypeName.Range];
            DistributePowerThroughSliderValues(totalPowerValue, heroViewVO.AttackFightPower, soldierAttackPowerBars);
        
            soldierAttackPowerTextValue.text = Localize.Number(totalPowerValue);
            
            totalStrengthText.Hashtable = new Hashtable
            {
                {"{AMOUNT}", heroViewVO.TotalStrength.ToString()}
            };
        }

        private void SetToolsStats(HeroInfoVO heroViewVO)
        {
            offenseToolsNumber.text = Localize.Number(heroViewVO.AmountOfOffensiveTools);
            defenseToolsNumber.text = Localize.Number(heroViewVO.AmountOfDefensiveTools);

            // AmountOfSoldiers is read as a pair, with element 0 as the part and element 1 as the
            // whole; a null array leaves the soldier bar and text unchanged.
            if (heroViewVO.AmountOfSoldiers != null)
            {
                // With a whole of zero the bar keeps its previous value. Example: 40 of 160 gives
                // 0.25.
                if (heroViewVO.AmountOfSoldiers[1] != 0)
                {
                    soldierAmountBar.value = (float)heroViewVO.AmountOfSoldiers[0] / (float)heroViewVO.AmountOfSoldiers[1];                    
                }
                
                soldierAmountTextValue.Hashtable = new Hashtable
                {
                    {"{0}", heroViewVO.AmountOfSoldiers[0]},
                    {"{1}", heroViewVO.AmountOfSoldiers[1]}
                };
            }

            totalLootValueText.Hashtable = new Hashtable
            {
                {"{0}", heroViewVO.TotalLootHeld},
                {"{1}", heroViewVO.TotalLootCapacity}
            };
            
            // Same guard as the soldier bar: zero capacity leaves the loot bar as it was, while
            // the text above still shows both numbers.
            if (heroViewVO.TotalLootCapacity != 0)
            {
                totalLootProgressBar.value = (float) heroViewVO.TotalLootHeld / heroViewVO.TotalLootCapacity;
            }
        }

        private void SetHeroStats(HeroInfoVO heroViewVO)
        {
            heroAttackDamageText.text       = Localize.Number(heroViewVO.AttackDamage);
            heroPvpAttackDamageText.text    = Localize.Number(heroViewVO.PvpAttackDamage);
            heroPveAttackDamageText.text    = Localize.Number(heroViewVO.PveAttackDamage);
            heroDefenseDamageText.text      = Localize.Number(heroViewVO.DefenseDamage);
            // The four boost-type values go through the percentage formatter, while damage, sight,
            // loot and speed are shown as plain localized numbers.
            heroReputationText.text = TextDisplayFormatter.FormatTextPercentage(heroViewVO.Reputation);
            heroHonorText.text      = TextDisplayFormatter.FormatTextPercentage(heroViewVO.HonorBoost);
            heroFearText.text   = TextDisplayFormatter.FormatTextPercentage(heroViewVO.FearBoost);
            heroLuckText.text   = TextDisplayFormatter.FormatTextPercentage(heroViewVO.Luck);
            heroSightRadiusText.text    = Localize.Number(heroViewVO.SightRadius);
            heroLootCapacityText.text   = Localize.Number(heroViewVO.HeroLootCapacity);
            heroMoveSpeedText.text   = Localize.Number(heroViewVO.MovementSpeed);
        }

        /// <summary>
        /// Overwrites the same two total texts that SetupHeroView fills from the info object,
        /// letting the caller show new strength numbers without a full refresh.
        /// </summary>
        public void UpdateHeroBattleStrength(int attackPower, int defensePower)
        {
            totalStrengthText.Hashtable = new Hashtable
            {
                {"{AMOUNT}", attackPower.ToString()}
            };

            totalDefenseText.Hashtable = new Hashtable
            {
                {"{AMOUNT}", defensePower.ToString()}
            };
        }

        #endregion
        
        #region Private
        private void OnItemDeselected()
        {
            UpdateMessageWithIdleText();
        }
        
        /// <summary>
        /// Both tab views route selection through OnItemClicked and differ only by the MilitaryType
        /// they pass.
        /// </summary>
        private void OnToolSelected(HeroDialogAssignViewItem item, bool selected)
        {
            OnItemClicked(item, selected, MilitaryType.Tool);
        }
        private void OnSoldierSelected(HeroDialogAssignViewItem item, bool selected)
        {
            OnItemClicked(item, selected, MilitaryType.Soldier);
        }

        /// <summary>
        /// Clears the highlight on the old item before forgetting it, so at most one item across
        /// both tabs stays visibly selected.
        /// </summary>
        public void DeselectItem()
        {
            if (assignItemSelected != null)
            {
                assignItemSelected.Deselect();
                assignItemSelected = null;
            }
        }
        
        /// <summary>
        /// On select, the previous item is deselected first and the caller is asked for item info
        /// together with this hero's id. On deselect, the idle message goes through
        /// ActivateMessageArea, which on the Units and Tools tabs already runs DeselectItem, so the
        /// equality check only matters on other tabs.
        /// </summary>
        private void OnItemClicked(HeroDialogAssignViewItem item, bool selected, MilitaryType itemType)
        {
            if (selected)
            {
                DeselectItem();                
                assignItemSelected = item;
                assignItemTypeSelected = itemType;
                
                OnNeedItemInfo.Fire(item.ItemID, itemType, HeroId);
            }
            else
            {
                OnItemDeselected();

                if (item == assignItemSelected)
                {
                    assignItemSelected = null;
                }
            }
        }

        #region Message Area
        /// <summary>
        /// The colour follows where the hero is: index 0 at home, index 1 away.
        /// </summary>
        private void SetMessageColor()
        {
            if (messageColors.Length > 0)
            {
                messageAreaText.color = messageColors[isHeroInCastle ? 0 : 1];                
            }
        }
        /// <summary>
        /// Showing a message always hides the transfer area and drops the current item selection,
        /// so the two footer modes never show at once.
        /// </summary>
        public void ActivateMessageArea(int locaTextID)
        {
            transferArea.SetActive(false);
            messageAreaText.gameObject.SetActive(true);
            
            DeselectItem();

            messageAreaText.Index = locaTextID;

            SetMessageColor();
        }

        
        public void ActivateTransferArea(string itemName, int itemLevel, int nItemsInCastle, int nItemsInHero, Sprite unitIcon)
        {
            transferArea.SetActive(true);
            messageAreaText.gameObject.SetActive(false);

            transferInfoText.Hashtable = new Hashtable
            {
                { "{LEVEL}", Localize.Number(itemLevel) },
                { "{UNITNAME}", Localize.Text(itemName) }
            };

            // The slider runs from minus half to plus half of all items, and its value is (hero -
            // castle) / 2. Example: hero 30, castle 10 gives total 40, range -20..20 and value 20
            // * 20 / 40 = 10.
            var maxTransferValue      = (nItemsInHero + nItemsInCastle) / 2f;
            quantityTransferSlider.maxValue = maxTransferValue;
            quantityTransferSlider.minValue = -maxTransferValue;
            var totalItems     = nItemsInCastle + nItemsInHero;
            var transferedItem = nItemsInHero - nItemsInCastle;
            quantityTransferSlider.value    = (transferedItem * maxTransferValue) / totalItems;

            castleQuantityText.text = Localize.Number(nItemsInCastle);
            quantityInputText.text  = Localize.Number(nItemsInHero);
            transferInfoUnitIcon.sprite    = unitIcon;
        }
        #endregion

        #region Transfer Area
        /// <summary>
        /// Reverses the mapping from ActivateTransferArea: hero = max + value and castle = max -
        /// value. With max 20 and value 10 this gives hero 30 and castle 10; moving the slider
        /// shifts items between the two while their sum stays fixed. Values are truncated to int.
        /// </summary>
        public void UI_OnTransferSliderMove()
        {
            var maxValue   = quantityTransferSlider.maxValue;
            var heroValue  = maxValue + quantityTransferSlider.value;
            var castleValue = maxValue - quantityTransferSlider.value;
            
            castleQuantityText.text = Localize.Number((int) castleValue);
            quantityInputText.text  = Localize.Number((int) heroValue);
        }

        public void UI_OnTransferItemQuantity()
        {
            var input = quantityInputText.text;

            // Trailing '|' characters are removed before parsing, and NumberStyles.Any with a new
            // NumberFormatInfo reads the text with culture-independent formats.
            input = input.TrimEnd('|');
            
            if (Int32.TryParse(input, NumberStyles.Any, new NumberFormatInfo(), out int transferItemValue))
            {
                // The same request goes to both tab views, and a selected item is required. The
                // field is cleared afterwards whether or not the parse succeeded.
                unitsAssignController.TransferItemToHero(assignItemSelected.ItemID, transferItemValue);
                toolsController.TransferItemToHero(assignItemSelected.ItemID, transferItemValue);                
            }

            quantityInputText.text = string.Empty;
        }
        #endregion

        #region EditHEroName
        /// <summary>
        /// Stores the name as it was before editing so UI_OnHeroNameEditCancel can restore it.
        /// </summary>
        public void UI_OnHeroNameEditStarted()
        {
            UIInteractionHelper.SaveInput(heroNameEditText.text);
        }

        public void UI_OnHeroNameEditCancel()
        {
            var saveInput = UIInteractionHelper.GetSavedInput();
            
            // Restores only when a non-empty name was saved; otherwise the edited text stays.
            if (heroNameEditText != null && !string.IsNullOrEmpty(saveInput))
            {
                heroNameEditText.text = UIInteractionHelper.GetSavedInput();
            }
        }

        /// <summary>
        /// Sends the text as typed; apart from the input filter set in DialogAwake, nothing here
        /// checks it.
        /// </summary>
        public void UI_OnHeroNameEditConfirm()
        {
            ChangeHeroNameCallback.Fire(heroNameEditText.text);
        }
#endregion
    
    /// <summary>
    /// Passes the hero id kept in the field, the same id the HeroId setter passes to the tab views.
    /// </summary>
    private void UI_OnAddXpButtonClicked()
    {
        AddXpClicked.Fire(heroID);
    }
    #endregion

    #region SkinManagement

    public void UI_OnSelectSkinButtonClicked()
    {
        SetSelectSkinUIActive(true);
    }
    
    /// <summary>
    /// Browsing mode and name/skin edit mode are mutually exclusive: the apply/cancel group and the
    /// arrows show exactly when the edit group is hidden.
    /// </summary>
    private void SetSelectSkinUIActive(bool isActive)
    {
        applyCancelSkinGO.SetActive(isActive);
        nextSkinButton.gameObject.SetActive(isActive);
        previousSkinButton.gameObject.SetActive(isActive);
        editNameAndSkinGO.SetActive(!isActive);
    }

    private void UpdateVipSkinIndicator()
    {
        vipSkinIndicatorGO.SetActive(SelectedSkin.SkinType == HeroSkinItemXmlNodeVO.HeroSkinType.Vip);
    }

    private void UpdateCurrentSkinIndicator()
    {
        // The null check covers a current skin that SetSkins did not find, so the marker is then
        // hidden for every browsed skin.
        currentSkinIndicatorGO.SetActive(currentSkin != null && SelectedSkin.Id == currentSkin.Id);
    }

    /// <summary>
    /// A skin counts as locked when it is not in availableSkins; locked skins hide the apply button
    /// and show the VIP level that RequiredSkinVipLevel holds once the UpdateRequiredVipLevel
    /// handlers return.
    /// </summary>
    private void UpdateLockedSkinIndicator()
    {
        bool isLocked = !availableSkins.Contains(SelectedSkin);
        
        lockedSkinIndicatorGO.SetActive(isLocked);
        applySkinButton.gameObject.SetActive(!isLocked);

        if (isLocked)
        {
            UpdateRequiredVipLevel.Fire(SelectedSkin);
            
            lockedSkinIndicatorText.Hashtable = new Hashtable
            {
                {"{AMOUNT}", Localize.Number(RequiredSkinVipLevel)}
            };
        }
    }

    /// <summary>
    /// Leaves browsing mode before the event fires; which skin gets applied is left to the
    /// listener, which can read SelectedSkin.
    /// </summary>
    public void UI_OnApplySkinButtonClicked()
    {
        SetSelectSkinUIActive(false);
        OnApplySkinButtonClicked.Fire();
    }

    /// <summary>
    /// Goes back to the equipped skin's index, refreshes all three indicators, and tells listeners
    /// its id with a second argument of 0.
    /// </summary>
    public void UI_OnCancelSkinButtonClicked()
    {
        SetSelectSkinUIActive(false);
        
        selectedSkinIndex = currentSkinIndex;
        SelectedSkin = allSkins[selectedSkinIndex];
        
        UpdateVipSkinIndicator();
        UpdateCurrentSkinIndicator();
        UpdateLockedSkinIndicator();
        
        OnCancelSkinButtonClicked.Fire(allSkins[selectedSkinIndex].Id, 0);
    }

    /// <summary>
    /// Steps back with wrap-around: with four skins, index 0 goes to 3. Then it refreshes the
    /// indicators and reports the newly browsed skin's id.
    /// </summary>
    public void UI_OnPreviousSkinButtonClicked()
    {
        var lastSkinIndex     = allSkins.Count - 1;
        var decreasedSkinIndex = selectedSkinIndex - 1;
        selectedSkinIndex = decreasedSkinIndex < 0 ? lastSkinIndex : decreasedSkinIndex;
        
        SelectedSkin = allSkins[selectedSkinIndex];
        
        UpdateVipSkinIndicator();
        UpdateCurrentSkinIndicator();
        UpdateLockedSkinIndicator();
        
        OnPreviousSkinButtonClicked.Fire(allSkins[selectedSkinIndex].Id, 0);
    }

    /// <summary>
    /// Steps forward with wrap-around: with four skins, index 3 goes to 0, and a selectedSkinIndex
    /// of -1 goes to 0.
    /// </summary>
    public void UI_OnNextSkinButtonClicked()
    {
        var lastSkinIndex     = allSkins.Count - 1;
        var increasedSkinIndex = selectedSkinIndex + 1;
        selectedSkinIndex = increasedSkinIndex > lastSkinIndex ? 0 : increasedSkinIndex;
        
        SelectedSkin = allSkins[selectedSkinIndex];
        
        UpdateVipSkinIndicator();
        UpdateCurrentSkinIndicator();
        UpdateLockedSkinIndicator();
        
        OnNextSkinButtonClicked.Fire(allSkins[selectedSkinIndex].Id, 0);
    }

    #endregion
    
    #region Helpers

    /// <summary>
    /// Pairs a world map status with the sprite shown for it; filled in the inspector through
    /// heroStatePossibleIcons.
    /// </summary>
    [Serializable]
        protected struct HeroViewStateIcn
        {
            public DataWorldMapObjectStatusType EffectType;
            public Sprite Icon;
        }

        /// <summary>
        /// One tab's button and the screen it shows; UI_OnChangeTabScreen toggles both together, so
        /// a tab's button is disabled exactly while its screen is active.
        /// </summary>
        [Serializable]
        public struct TabReferences
        {
            public Button Tab;
            public GameObject ScreenObject;
        }

        #endregion
    }   
}

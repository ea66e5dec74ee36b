/*
 * Builds the build menu UI with one tab button and one item list per BuildMenuCategory value,
 * created on the first data apply and reused afterwards. ApplyViewVO stores the data, positions
 * the progress widget and fills every list from the item data of its category. OpenCategory marks
 * one tab as selected, shows its list below the progress widget and can focus a single item.
 * Clicks from the lists and progress buttons are re-raised as events for the mediator. The open
 * tab index is saved and restored with the screen state.
 */
using System;
using com.elroria.warlands.gameplay.balancing.vos.buildingDependencies;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.buildings
{
    public class BuildMenuDialogView : ADialogScreenView
    {
        private const string OpenedCategoryTabKey = "openedTab";

        /// <summary>
        /// Used both as an array index and as a (int)BuildMenuCategory value. This only works if
        /// each enum value equals its position in Enum.GetValues.
        /// </summary>
        public int OpenedCategoryTab { get; private set; }

        [Header("Build Dialog")]
        [SerializeField]
        private UIHorizontalScrollPanel categoryTabContainer;

        [SerializeField]
        private Button categoryButtonPrefab;

        [SerializeField]
        private BuildMenuListComponent listPrefab;

        [SerializeField]
        private BuildMenuTextIdsVO textIds = new BuildMenuTextIdsVO();

        [SerializeField]
        private BuildMenuProgressWidget buildProgressWidget;

        //list components
        private BuildMenuListComponent[] buildingLists;

        //tabs
        private Button[] categoryButtons;

        //current tab
        private int categoryIndex;

        //data
        private float progressWidgetHeight;

        private float progressWidgetY;

        private BuildMenuCategory[] categories;

        public event GenericEvent ProgressCancelClicked;

        public event GenericEvent ProgressSkipClicked;

        public event GenericEvent<BuildMenuItemVO> BuyItemClicked;

        public event GenericEvent<BuildMenuItemVO> InfoItemClicked;

        public event GenericEvent<GameObject> ItemFocused;

        private BuildMenuViewDataVO data;
        private BuildMenuListComponent currentItemList;

        public void ApplyViewVO(BuildMenuViewDataVO buildMenuViewDataVO)
        {
            data = buildMenuViewDataVO;

            SetupCategories();

            // A height below 0.1 means the widget has not been measured yet. Its original Y and
            // height are captured once, so later calls keep the first layout.
            if (progressWidgetHeight < 0.1f)
            {
                RectTransform rectTransform = buildProgressWidget.GetComponent<RectTransform>();
                progressWidgetY = rectTransform.anchoredPosition.y;
                progressWidgetHeight = rectTransform.rect.height;
            }
            buildProgressWidget.SetData(
                data,
                progressWidgetY);

            ApplyCategoriesData();
        }

        public void SetPlayerHasMinuteSkips(bool playerHasMinuteSkips)
        {
            buildProgressWidget.SetPlayerHasMinuteSkips(playerHasMinuteSkips);
        }

        public void SetIsAllianceHelpAllowed(bool isAllianceHelpAllowed)
        {
            buildProgressWidget.SetIsAllianceHelpAllowed(isAllianceHelpAllowed);
        }

        /// <summary>
        /// Runs its setup only once, guarded by buildingLists. The prefabs are deactivated so they
        /// stay hidden templates.
        /// </summary>
        private void SetupCategories()
        {
            if (buildingLists != null && buildingLists.Length > 0)
            {
                return;
            }
            categoryButtonPrefab.gameObject.SetActive(false);
            listPrefab.gameObject.SetActive(false);

            //size and create arrays
            int categoryCount = Enum.GetValues(typeof(BuildMenuCategory)).Length;

            buildingLists = new BuildMenuListComponent[categoryCount];
            categoryButtons = new Button[categoryCount];

            categories = (BuildMenuCategory[])Enum.GetValues(typeof(BuildMenuCategory));
            for (var i = 0; i < categories.Length; i++)
            {
                categoryButtons[i] = CreateCategoryButton(categories[i]);
                buildingLists[i] = CreateCategoryList(i);
            }
            categoryTabContainer.Init();
        }

        /// <summary>
        /// Any category without a case here throws, so a new enum value needs its own text id.
        /// </summary>
        private Button CreateCategoryButton(BuildMenuCategory category)
        {
            // init tabs
            GameObject newTab = Instantiate(categoryButtonPrefab.gameObject);
            newTab.SetActive(true);
            newTab.transform.SetParent(categoryTabContainer.Content.transform, false);
            newTab.name = category.ToString();

            string key;
            switch (category)
            {
                case BuildMenuCategory.Production:
                    key = textIds.ProductionTabTextId;
                    break;
                case BuildMenuCategory.Civil:
                    key = textIds.CivilTabTextId;
                    break;
                case BuildMenuCategory.Military:
                    key = textIds.MilitaryTabTextId;
                    break;
                case BuildMenuCategory.Decoration:
                    key = textIds.DecorationTabTexttId;
                    break;
                case BuildMenuCategory.Expansion:
                    key = textIds.ExpansionTextId;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("category");
            }
            newTab.GetComponentInChildren<UILocalizeText>().SetKey(key);

            Button b = newTab.GetComponent<Button>();
            // The lambda captures this button's category, so each tab opens its own list.
            b.onClick.AddListener(() => { OpenCategory((int) category); });

            newTab.SetActive(true);
            return b;
        }

        /// <summary>
        /// Each list is parented beside the prefab and starts hidden. It is still made active so
        /// Show can reveal it later.
        /// </summary>
        private BuildMenuListComponent CreateCategoryList(int index)
        {
            BuildMenuCategory category = categories[index];

            BuildMenuListComponent newList = Instantiate(listPrefab);
            newList.transform.SetParent(listPrefab.transform.parent, false);

            newList.Init(this);

            //subscribe clicks
            newList.BuyClicked += OnBuyClicked;
            newList.InfoClicked += OnInfoClicked;

            newList.Hide();
            newList.gameObject.SetActive(true);
            return newList;
        }

        #region public methods


        /// <summary>
        /// Expects data.ItemData to hold an entry for every category, because every list is filled
        /// on each call.
        /// </summary>
        public void ApplyCategoriesData()
        {
            for (int i = 0; i < categories.Length; ++i)
            {
                buildingLists[i].SetVOs(data.ItemData[categories[i]], data.CurrentWallLevel);
            }
        }

        /// <summary>
        /// The previous tab is re-enabled before the new one is disabled, so reopening the same
        /// index leaves it disabled. For example, going from 0 to 2 makes button 0 clickable and
        /// button 2 not. The list offset is 0 while the progress widget is inactive.
        /// </summary>
        public void OpenCategory(int newCategoryIndex, int focusedItemXmlId = -1)
        {
            OpenedCategoryTab = newCategoryIndex;
            categoryButtons[categoryIndex].interactable = true;
            categoryButtons[newCategoryIndex].interactable = false;
            categoryIndex = newCategoryIndex;
            float progressWidgetActiveHeight = buildProgressWidget.gameObject.activeSelf ? progressWidgetHeight : 0f;

            for (int i = 0; i < buildingLists.Length; i++)
            {
                if (buildingLists[i] != null)
                {
                    if (i == categoryIndex)
                    {
                        buildingLists[i].Show(progressWidgetActiveHeight);
                        currentItemList = buildingLists[i];
                    }
                    else
                    {
                        buildingLists[i].Hide();
                    }
                }
            }

            // ItemFocused fires only when an item id was passed and the current list found a
            // matching object.
            if (focusedItemXmlId != -1)
            {
                GameObject focusedGameobject = currentItemList.FocusOnItem(focusedItemXmlId);
                if (focusedGameobject != null)
                {
                    ItemFocused.Fire(focusedGameobject);
                }
            }
        }
        #endregion

        #region button click events

        public void UI_OnProgressCancel()
        {
            ProgressCancelClicked.Fire();
        }

        public void UI_OnProgressSkip()
        {
            ProgressSkipClicked.Fire();
        }

        private void OnBuyClicked(BuildMenuItemVO item)
        {
            BuyItemClicked.Fire(item);
        }

        private void OnInfoClicked(BuildMenuItemVO item)
        {
            InfoItemClicked.Fire(item);
        }

        #endregion

        #region IViewStateHandler IMPLEMENTATION

        public override ScreenViewState SaveState()
        {
            ScreenViewState viewState = new ScreenViewState();
            viewState.AddIntState(OpenedCategoryTabKey, OpenedCategoryTab);
            return viewState;
        }

        /// <summary>
        /// Only the index is restored; the tab is actually shown when the mediator's properties
        /// update calls OpenCategory with it.
        /// </summary>
        public override void RestoreState(ScreenViewState viewState)
        {
            OpenedCategoryTab = viewState.ReadIntState(OpenedCategoryTabKey);
        }

        #endregion
    }
}

/*
 * Builds and maintains the scrollable list of unit cards for a military production dialog,
 * covering recruiting, upgrading and healing of soldiers and tools. Cards are cloned from hidden
 * templates into one shared UIItemList and cached in five lists, one per type and production mode.
 * Recruiting and upgrade sets are created on their first update and afterwards reinitialized card
 * by card only where the data no longer matches, while hospital cards are rebuilt on every
 * hospital update. SetVisibilityOfList decides which cached set is active and drops hospital cards
 * whenever another mode is shown. Click handlers filter out locked or maxed cards before firing
 * the view's events, and the remaining public methods push amounts, upgrade progress, focus and
 * scrolling into the existing cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.components;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.enums;
using UnityEngine;
using Object = UnityEngine.Object;

namespace com.elroria.warlands.gameplay.military.view.productionDialog
{
    public class MilitaryProductionDialogView : ADialogScreenView
    {
        /// <summary>
        /// AddVerticalOffset writes this value as the y of contentContainer.offsetMax.
        /// </summary>
        private const int VerticalOffset = -140;

        /// <summary>
        /// Extra empty space at the end of the list while the queue is visible in recruiting mode
        /// (see SetListSize). The tooltip names 300, but the field has no initializer, so the
        /// serialized value is what applies.
        /// </summary>
        [SerializeField]
        [TooltipAttribute("default: 300")]
        private int verticalListRecruitingSpace;

        /// <summary>
        /// Same as the recruiting space, but used for upgrade mode.
        /// </summary>
        [SerializeField]
        [TooltipAttribute("default: 270")]
        private int verticalListUpgradeSpace;

        /// <summary>
        /// Source object for recruiting cards. DialogAwake hides it, and CreateItemComponents
        /// clones it.
        /// </summary>
        [SerializeField]
        private RecruitingMilitaryItemComponent recruitingMilitaryItemTemplate;

        [SerializeField]
        private UpgradeMilitaryItemComponent upgradeMilitaryItemTemplate;

        [SerializeField]
        private HospitalMilitaryItemComponent hospitalMilitaryItemTemplate;

        /// <summary>
        /// Shared list that holds the cards of every mode. Cards are appended by
        /// CreateItemComponents and removed by RemoveItems, RemoveHospitalItem and
        /// RemoveAllHospitalItems.
        /// </summary>
        [SerializeField]
        private UIItemList UnitList;

        [SerializeField]
        private RectTransform contentContainer;

        [SerializeField]
        public MilitaryTabButtonsComponent MilitaryTabButtonsComponent;

        [SerializeField]
        public ItemNavigatorComponent itemNavigatorComponent;

        [SerializeField]
        public RecruitingItemQueueComponent RecruitingItemQueueComponent;

        [SerializeField]
        public UpgradeItemQueueComponent UpgradeItemQueueComponent;

        [SerializeField]
        public HospitalTopBarComponent HospitalTopBarComponent;

        [SerializeField]
        private UIHorizontalScrollPanel horizontalScrollPanel;

        [SerializeField]
        private GameObject woundedUnitsIndicator;

        /// <summary>
        /// Each cached set stays null until the first update for its type and mode. It is set back
        /// to null by RemoveItems (or, for hospital cards, by RemoveAllHospitalItems), which makes
        /// the next update build it again.
        /// </summary>
        private List<MilitaryItemComponent> recruitingItemComponentsSoldier;

        private List<MilitaryItemComponent> recruitingItemComponentsTool;

        private List<MilitaryItemComponent> upgradeItemComponentsSoldier;

        private List<MilitaryItemComponent> upgradeItemComponentsTool;

        private List<MilitaryItemComponent> hospitalItemComponentsSoldier;

        /// <summary>
        /// Set by the first info click. Nothing in this class clears it, so after that
        /// UI_OnItemInfoClicked fires no further events from this view.
        /// </summary>
        private bool infoButtonClicked;

        /// <summary>
        /// Carries UnitId for hospital cards and LevelId for all other cards (see
        /// UI_OnItemClicked).
        /// </summary>
        public event GenericEvent<int> ItemClickEvent;

        public event GenericEvent<MilitaryItemVO> ItemInfoClickEvent;

        public event GenericEvent<int> DeleteHospitalItemClickedEvent;

        public event GenericEvent<GameObject> ItemFocused;

        protected override void DialogAwake()
        {
            // The templates sit in the dialog itself, so they are hidden here. Clones are switched
            // on again in CreateItemComponents.
            recruitingMilitaryItemTemplate.gameObject.SetActive(false);
            upgradeMilitaryItemTemplate.gameObject.SetActive(false);
            hospitalMilitaryItemTemplate.gameObject.SetActive(false);
        }

        #region Update UI

        /// <summary>
        /// Picks the soldier or tool set by the first item's MilitaryType and creates it on the
        /// first call with one card per item. Later calls index the cached cards by position, so
        /// ItemVOs must be non-empty and no longer than the set first created. Example: a first
        /// call with 8 soldiers builds 8 cards, and a later call with the same 8 reinitializes only
        /// the cards whose Match fails.
        /// </summary>
        public void UpdateRecruitingItems(MilitaryProductionVO currentProductionVO)
        {
            ShowItemNavigator();

            // Cards are paired with items by position, so sorting by UnitId keeps each card bound
            // to the same unit across calls.
            var itemVOs = currentProductionVO.ItemVOs.OrderBy(q => q.UnitId).ToList();

            var firstItemVo = itemVOs[0];
            List<MilitaryItemComponent> itemComponents = null;

            if (firstItemVo.MilitaryType == MilitaryType.Soldier)
            {
                if (recruitingItemComponentsSoldier == null)
                {
                    recruitingItemComponentsSoldier = CreateItemComponents<MilitaryItemComponent>(itemVOs.Count, recruitingMilitaryItemTemplate);
                    SetupRecruitingItems(recruitingItemComponentsSoldier, itemVOs);
                }
                itemComponents = recruitingItemComponentsSoldier;
            }

            if (firstItemVo.MilitaryType == MilitaryType.Tool)
            {
                if (recruitingItemComponentsTool == null)
                {
                    recruitingItemComponentsTool = CreateItemComponents<MilitaryItemComponent>(itemVOs.Count, recruitingMilitaryItemTemplate);
                    SetupRecruitingItems(recruitingItemComponentsTool, itemVOs);
                }
                itemComponents = recruitingItemComponentsTool;
            }
            // Visibility follows the first item's type and production mode. Only the cached set
            // matching both stays active.
            SetVisibilityOfList(firstItemVo.MilitaryType, firstItemVo.MilitaryProductionType);


            UnitList.RepositionNow();


            // The loop reuses firstItemVo as the current item. The lock image is refreshed only
            // for soldier recruiting cards, which are the ones UI_OnItemClicked blocks while the
            // barrack level is not reached.
            for (int i = 0; i < itemVOs.Count; i++)
            {
                firstItemVo = itemVOs[i];
                var component = itemComponents[i];
                if (!component.Match(firstItemVo))
                {
                    component.Initialize(firstItemVo);
                    if (firstItemVo.MilitaryType == MilitaryType.Soldier && firstItemVo.MilitaryProductionType == MilitaryProductionType.Recruiting)
                    {
                        (component as RecruitingMilitaryItemComponent).UpdateLockImage();
                    }
                }
            }

            // Reinitializes the scroll panel after the cards have changed.
            horizontalScrollPanel.Init();
        }

        /// <summary>
        /// A recruiting or upgrade card is active exactly when both its set's type and its mode
        /// equal the arguments. Example: (Tool, Upgrade) leaves only upgradeItemComponentsTool
        /// active and hides the other three sets. Hospital cards are not hidden but removed.
        /// </summary>
        private void SetVisibilityOfList(MilitaryType militaryType, MilitaryProductionType militaryProductionType)
        {

            if (recruitingItemComponentsSoldier != null)
            {
                for (int i = 0, n = recruitingItemComponentsSoldier.Count; i < n; i++)
                {
                    GameObject go = recruitingItemComponentsSoldier[i].gameObject;
                    bool shouldBeActive = militaryType == MilitaryType.Soldier && militaryProductionType == MilitaryProductionType.Recruiting;

                    // SetActive is called only when the state actually changes.
                    if (go.activeSelf != shouldBeActive)
                    {
                        go.SetActive(shouldBeActive);
                    }
                }
            }

            if (recruitingItemComponentsTool != null)
            {
                for (int i = 0, n = recruitingItemComponentsTool.Count; i < n; i++)
                {
                    GameObject go = recruitingItemComponentsTool[i].gameObject;
                    bool shouldBeActive = militaryType == MilitaryType.Tool && militaryProductionType == MilitaryProductionType.Recruiting;

                    if (go.activeSelf != shouldBeActive)
                    {
                        go.SetActive(shouldBeActive);
                    }
                }
            }

            if (upgradeItemComponentsSoldier != null)
            {
                for (int i = 0, n = upgradeItemComponentsSoldier.Count; i < n; i++)
                {
                    GameObject go = upgradeItemComponentsSoldier[i].gameObject;
                    bool shouldBeActive = militaryType == MilitaryType.Soldier && militaryProductionType == MilitaryProductionType.Upgrade;

                    if (go.activeSelf != shouldBeActive)
                    {
                        go.SetActive(shouldBeActive);
                    }
                }
            }

            if (upgradeItemComponentsTool != null)
            {
                for (int i = 0, n = upgradeItemComponentsTool.Count; i < n; i++)
                {
                    GameObject go = upgradeItemComponentsTool[i].gameObject;
                    bool shouldBeActive = militaryType == MilitaryType.Tool && militaryProductionType == MilitaryProductionType.Upgrade;

                    if (go.activeSelf != shouldBeActive)
                    {
                        go.SetActive(shouldBeActive);
                    }
                }
            }


            if (hospitalItemComponentsSoldier != null)
            {
                var shouldBeActive = militaryType == MilitaryType.Soldier && militaryProductionType == MilitaryProductionType.Healing;
                // Any combination other than Soldier with Healing removes every hospital card and
                // nulls their cache.
                if (!shouldBeActive)
                {
                    RemoveAllHospitalItems();
                }

            }
        }

        /// <summary>
        /// Sorts the current-level and next-level item lists by UnitId and pairs them by index. The
        /// next list therefore needs at least as many entries as the current one. The set is
        /// created on the first call, just as for recruiting.
        /// </summary>
        public void UpdateUpgradeItems(MilitaryProductionVO currentProductionVO, MilitaryProductionVO nextProductionVO)
        {
            ShowItemNavigator();

            List<MilitaryItemVO> currentItemVOs = currentProductionVO.ItemVOs.OrderBy(q => q.UnitId).ToList();

            List<MilitaryItemVO> nextItemVOs = nextProductionVO.ItemVOs.OrderBy(q => q.UnitId).ToList();

            var firstItemVo = currentItemVOs[0];
            List<MilitaryItemComponent> itemComponents = null;

            if (firstItemVo.MilitaryType == MilitaryType.Soldier)
            {
                if (upgradeItemComponentsSoldier == null)
                {
                    upgradeItemComponentsSoldier = CreateItemComponents<MilitaryItemComponent>(currentItemVOs.Count, upgradeMilitaryItemTemplate);
                    SetupUpgradeItems(upgradeItemComponentsSoldier, currentItemVOs, nextItemVOs);
                }
                itemComponents = upgradeItemComponentsSoldier;
            }

            if (firstItemVo.MilitaryType == MilitaryType.Tool)
            {
                if (upgradeItemComponentsTool == null)
                {
                    upgradeItemComponentsTool = CreateItemComponents<MilitaryItemComponent>(currentItemVOs.Count, upgradeMilitaryItemTemplate);
                    SetupUpgradeItems(upgradeItemComponentsTool, currentItemVOs, nextItemVOs);
                }
                itemComponents = upgradeItemComponentsTool;
            }
            SetVisibilityOfList(firstItemVo.MilitaryType, firstItemVo.MilitaryProductionType);

            UnitList.RepositionNow();

            // The loop bound equals the sorted current list's count, because sorting does not
            // change the number of items.
            for (int i = 0; i < currentProductionVO.ItemVOs.Count; i++)
            {
                var component = (UpgradeMilitaryItemComponent) itemComponents[i];

                // The local names run opposite to their contents: nextItemVO holds the entry from
                // currentItemVOs, and currentItemVO holds the entry from nextItemVOs. The
                // Initialize call still passes the current entry first, as SetupUpgradeItems does.
                var nextItemVO = currentItemVOs[i];
                var currentItemVO = nextItemVOs[i];

                // A card is reinitialized when its current-level item no longer matches, or when
                // the building flag of its stored next-level item differs from the new one.
                if (!component.Match(nextItemVO) || !UpgradeMatch(component.NextMilitaryItemVO, currentItemVO))
                {
                    component.Initialize(nextItemVO, currentItemVO);
                }
            }


            horizontalScrollPanel.Init();
        }

        /// <summary>
        /// Only RequiredBuildingConstructed is compared. Other changes in the next-level item do
        /// not trigger reinitialization through this check.
        /// </summary>
        private bool UpgradeMatch(MilitaryItemVO nextMilitaryItemVO, MilitaryItemVO militaryItemVO)
        {
            if (nextMilitaryItemVO.RequiredBuildingConstructed != militaryItemVO.RequiredBuildingConstructed)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hospital cards are thrown away and rebuilt on every call. If ItemVOs is null, no cards
        /// are created and hospitalItemComponentsSoldier stays null, as RemoveAllHospitalItems left
        /// it. The method ends by scrolling the button bar to the soldier healing button.
        /// </summary>
        public void UpdateHospitalItems(MilitaryProductionVO currentProductionVO)
        {
            RemoveAllHospitalItems();
            ShowHospitalTopBar();
            // The hospital cards are already gone at this point, so this call only hides the
            // recruiting and upgrade sets.
            SetVisibilityOfList(MilitaryType.Soldier, MilitaryProductionType.Healing);

            if (currentProductionVO.ItemVOs != null)
            {
                var itemVOs = currentProductionVO.ItemVOs.OrderBy(q => q.UnitId).ToList();

                hospitalItemComponentsSoldier = CreateItemComponents<MilitaryItemComponent>(itemVOs.Count, hospitalMilitaryItemTemplate);
                SetupHospitalItems(hospitalItemComponentsSoldier, itemVOs);
            }

            horizontalScrollPanel.Init();

            ScrollToButton(MilitaryProductionType.Healing, MilitaryType.Soldier);
        }

        /// <summary>
        /// Finds the index of the button for this mode and type, then scrolls the horizontal panel
        /// to it.
        /// </summary>
        private void ScrollToButton(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            int index = MilitaryTabButtonsComponent.GetButtonIndex(militaryProductionType, militaryType);
            horizontalScrollPanel.ScrollToPosition(UIHorizontalScrollDirection.Right, index);
        }

        /// <summary>
        /// The indicator shows for any positive count. Zero or a negative count hides it.
        /// </summary>
        public void UpdateWoundedUnitsIndicator(int count)
        {
            woundedUnitsIndicator.SetActive(count > 0);
        }

        #endregion

        #region UI

        /// <summary>
        /// Example: with the queue visible in recruiting mode, the list gets
        /// verticalListRecruitingSpace of extra space. With the queue hidden it gets 0, whatever
        /// the mode.
        /// </summary>
        public void SetListSize(bool queueVisible, bool isRecruiting)
        {

            int size = isRecruiting ? verticalListRecruitingSpace : verticalListUpgradeSpace;
            UnitList.AdditionalEmptySpace = queueVisible ? size : 0;
        }

        /// <summary>
        /// Clicks are ignored on soldier recruiting cards whose barrack level is not reached and on
        /// upgrade cards already at max level. Hospital cards report their UnitId, and every other
        /// card reports its LevelId.
        /// </summary>
        public void UI_OnItemClicked(MilitaryItemComponent component)
        {
            if (component.MilitaryItemVO.MilitaryType == MilitaryType.Soldier
                && component.MilitaryItemVO.MilitaryProductionType == MilitaryProductionType.Recruiting
                && !component.MilitaryItemVO.RequiredBarrackLevelReached)
            {
                return;
            }

            if (component.MilitaryItemVO.MilitaryProductionType == MilitaryProductionType.Upgrade && component.MilitaryItemVO.MaxLevelReached)
            {
                return;
            }

            if (component is HospitalMilitaryItemComponent)
            {
                ItemClickEvent.Fire(component.MilitaryItemVO.UnitId);
            }
            else
            {
                ItemClickEvent.Fire(component.MilitaryItemVO.LevelId);
            }
        }

        /// <summary>
        /// Guarded by infoButtonClicked, so at most one info event is fired.
        /// </summary>
        public void UI_OnItemInfoClicked(MilitaryItemComponent component)
        {
            if (!infoButtonClicked)
            {
                infoButtonClicked = true;
                ItemInfoClickEvent.Fire(component.MilitaryItemVO);
            }
        }

        /// <summary>
        /// Only reports the unit. The card itself leaves the list through RemoveHospitalItem.
        /// </summary>
        public void UI_OnDeleteHospitalItemClicked(HospitalMilitaryItemComponent component)
        {
            var unitId = component.MilitaryItemVO.UnitId;
            DeleteHospitalItemClickedEvent.Fire(unitId);
        }

        #endregion

        #region update UI methods

        /// <summary>
        /// Does nothing when the set for this type has not been created. A null upgradeItemVO
        /// clears the in-progress icon on every card. Otherwise the icon shows only on the card
        /// whose UnitId equals CurrentUnitId. Info text and lock images are refreshed on all cards
        /// in either case.
        /// </summary>
        public void UpdateUpgradeItems(UpgradeItemVO upgradeItemVO, MilitaryType militaryType)
        {
            var itemComponents = militaryType == MilitaryType.Soldier ? upgradeItemComponentsSoldier : upgradeItemComponentsTool;
            if (itemComponents != null)
            {
                for (int i = 0; i < itemComponents.Count; i++)
                {
                    var component = (UpgradeMilitaryItemComponent) itemComponents[i];

                    if (upgradeItemVO == null)
                    {
                        component.SetUpgradeInProgressIconVisibility(false);
                    }
                    else
                    {
                        component.SetUpgradeInProgressIconVisibility(component.MilitaryItemVO.UnitId == upgradeItemVO.CurrentUnitId);
                    }

                    component.UpdateInfoText();
                    component.UpdateLockImage();
                }
            }
        }

        /// <summary>
        /// Applies the amount to the recruiting and the upgrade card of this unit. Sets that are
        /// not created are skipped.
        /// </summary>
        public void UpdateItemAmount(int unitId, int amount, MilitaryType militaryType)
        {
            UpdateRecruitingItems(unitId, amount, militaryType);
            UpdateUpgradeItems(unitId, amount, militaryType);
        }

        /// <summary>
        /// Requires hospital cards to exist, because the cache is read without a null check. Only
        /// the first card with a matching UnitId is removed, both from UnitList and from the cache.
        /// </summary>
        public void RemoveHospitalItem(MilitaryProductionType militaryProductionType, MilitaryType militaryType, int unitId)
        {
            for (int i = 0; i < hospitalItemComponentsSoldier.Count; i++)
            {
                var component = hospitalItemComponentsSoldier[i];
                if (component.MilitaryItemVO.UnitId == unitId)
                {
                    UnitList.RemoveElement(component.gameObject.transform.rectTransform());
                    hospitalItemComponentsSoldier.RemoveAt(i);
                    // Stopping here also avoids continuing with indices that RemoveAt has just
                    // shifted.
                    break;
                }
            }
        }

        /// <summary>
        /// Hospital cards are recognized by their HospitalMilitaryItemComponent, so recruiting and
        /// upgrade cards in the shared list stay in place. The scan runs from the last element
        /// down, so each removal leaves the indices still to be visited unchanged.
        /// </summary>
        public void RemoveAllHospitalItems()
        {
            UnitList.RepositionNow();

            var count = UnitList.NumOfElements();
            for (int i = count - 1; i >= 0; i--)
            {
                RectTransform element = UnitList.GetElementAt(i);
                var hospitalItemComponent = element.gameObject.GetComponent<HospitalMilitaryItemComponent>();
                if (hospitalItemComponent != null)
                {
                    UnitList.RemoveElement(element);
                }
            }
            // With the cache null, SetVisibilityOfList skips the hospital branch, and the next
            // UpdateHospitalItems builds a fresh list.
            hospitalItemComponentsSoldier = null;
        }

        /// <summary>
        /// Only the top offset changes; offsetMax.x is kept.
        /// </summary>
        public void AddVerticalOffset()
        {
            contentContainer.offsetMax = new Vector2(contentContainer.offsetMax.x, VerticalOffset);
        }

        /// <summary>
        /// Recruiting cards are found by UnitId, but upgrade cards compare the unitId argument with
        /// NextMilitaryItemVO.LevelId. The cached set for the given mode and type must exist. The
        /// card's index within its set is passed to UnitList, and ItemFocused fires only when
        /// UnitList returns an object.
        /// </summary>
        public void FocusOnItem(MilitaryProductionType productionType, MilitaryType militaryType, int unitId)
        {
            if (productionType == MilitaryProductionType.Recruiting)
            {
                var recruitingItemComponents = militaryType == MilitaryType.Soldier ? recruitingItemComponentsSoldier : recruitingItemComponentsTool;
                for (int i = 0; i < recruitingItemComponents.Count; i++)
                {
                    if (recruitingItemComponents[i].MilitaryItemVO.UnitId == unitId)
                    {
                        GameObject guiItem = UnitList.FocusOnItem(i);
                        if (guiItem != null)
                        {
                            ItemFocused.Fire(guiItem);
                        }

                        break;
                    }
                }
            }
            else if (productionType == MilitaryProductionType.Upgrade)
            {
                var upgradeItemComponents = militaryType == MilitaryType.Soldier ? upgradeItemComponentsSoldier : upgradeItemComponentsTool;
                for (int i = 0; i < upgradeItemComponents.Count; i++)
                {
                    var component = (UpgradeMilitaryItemComponent) upgradeItemComponents[i];
                    if (component.NextMilitaryItemVO.LevelId == unitId)
                    {
                        GameObject guiItem = UnitList.FocusOnItem(i);
                        if (guiItem != null)
                        {
                            ItemFocused.Fire(guiItem);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls toward the first item, in UnitId order, whose barrack level is not reached. It
        /// focuses five positions before that item, clamped at 0. Example: the first locked item at
        /// index 7 focuses index 2, and one at index 3 focuses index 0.
        /// </summary>
        public void ScrollToHighestUnlockedRecruitingTier(List<MilitaryItemVO> itemVOs)
        {
            itemVOs = itemVOs.OrderBy(q => q.UnitId).ToList();
            // The flag stays true only when no locked item is found.
            bool scrolled = true;
            for (int i = 0; i < itemVOs.Count; i++)
            {
                var itemVO = itemVOs[i];
                if (!itemVO.RequiredBarrackLevelReached)
                {
                    int index = i - 5;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    UnitList.FocusOnItem(index);
                    scrolled = false;
                    break;
                }
            }
            if (scrolled)
            {
                // With nothing locked, the last element of the whole UnitList is focused.
                UnitList.FocusOnItem(UnitList.NumOfElements() - 1);
            }
        }

        /// <summary>
        /// Focuses the first element of UnitList.
        /// </summary>
        public void ResetScrolling()
        {
            UnitList.FocusOnItem(0);
        }

        #endregion

        #region Header

        /// <summary>
        /// Header calls are delegated to the inherited dialogNavigatorComponent.
        /// </summary>
        public void UpdateKingdomIcon(KingdomType kingdomType)
        {
            dialogNavigatorComponent.UpdateKingdomIcon(kingdomType);
        }

        /// <summary>
        /// Write-only. Setting it shows or hides the kingdom button on the navigator.
        /// </summary>
        public bool ShowKingdomIcon
        {
            set { dialogNavigatorComponent.ShowKingdomButton = value; }
        }

        #endregion

        #region UI animation

        /// <summary>
        /// Passes the slot to the recruiting queue component, which plays the animation.
        /// </summary>
        public void ShowDoubleAnimation(int slotId)
        {
            RecruitingItemQueueComponent.ShowDoubleAnimation(slotId);
        }

        #endregion

        #region UI methods

        /// <summary>
        /// The item navigator and the hospital top bar are mutually exclusive; each of these two
        /// methods shows one and hides the other.
        /// </summary>
        private void ShowItemNavigator()
        {
            itemNavigatorComponent.gameObject.SetActive(true);
            HospitalTopBarComponent.gameObject.SetActive(false);
        }

        private void ShowHospitalTopBar()
        {
            itemNavigatorComponent.gameObject.SetActive(false);
            HospitalTopBarComponent.gameObject.SetActive(true);
        }

        /// <summary>
        /// Sets the amount on every upgrade card whose UnitId matches. Nothing happens if the set
        /// is not yet created.
        /// </summary>
        private void UpdateUpgradeItems(int unitId, int amount, MilitaryType militaryType)
        {
            var itemComponents = militaryType == MilitaryType.Soldier ? upgradeItemComponentsSoldier : upgradeItemComponentsTool;
            if (itemComponents != null)
            {
                for (int i = 0; i < itemComponents.Count; i++)
                {
                    var component = itemComponents[i];
                    if (component.MilitaryItemVO.UnitId == unitId)
                    {
                        component.SetUnitAmount(amount);
                    }
                }
            }
        }

        /// <summary>
        /// Recruiting counterpart of the method above, with the same matching and null handling.
        /// </summary>
        private void UpdateRecruitingItems(int unitId, int amount, MilitaryType militaryType)
        {
            var itemComponents = militaryType == MilitaryType.Soldier ? recruitingItemComponentsSoldier : recruitingItemComponentsTool;
            if (itemComponents != null)
            {
                for (int i = 0; i < itemComponents.Count; i++)
                {
                    var component = itemComponents[i];
                    if (component.MilitaryItemVO.UnitId == unitId)
                    {
                        component.SetUnitAmount(amount);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs cards and items by index, so the item list needs at least as many entries as there
        /// are cards. Each card is cast to RecruitingMilitaryItemComponent and must therefore be a
        /// clone of the recruiting template.
        /// </summary>
        private void SetupRecruitingItems(List<MilitaryItemComponent> itemComponents, List<MilitaryItemVO> soldierItemVOs)
        {
            for (int i = 0; i < itemComponents.Count; i++)
            {
                var soldierItemVO = soldierItemVOs[i];
                var recruitingComponent = (RecruitingMilitaryItemComponent) itemComponents[i];
                recruitingComponent.Initialize(soldierItemVO);
                if (soldierItemVO.MilitaryType == MilitaryType.Soldier && soldierItemVO.MilitaryProductionType == MilitaryProductionType.Recruiting)
                {
                    recruitingComponent.UpdateLockImage();
                }
            }
        }

        /// <summary>
        /// Initializes each upgrade card with the current-level and next-level items at the same
        /// index of the two sorted lists.
        /// </summary>
        private void SetupUpgradeItems(List<MilitaryItemComponent> itemComponents, List<MilitaryItemVO> currentItemVOs, List<MilitaryItemVO> nextItemVOs)
        {
            for (int i = 0; i < itemComponents.Count; i++)
            {
                var currentItemVO = currentItemVOs[i];
                var nextItemVO = nextItemVOs[i];
                var upgradeComponent = (UpgradeMilitaryItemComponent) itemComponents[i];
                upgradeComponent.Initialize(currentItemVO, nextItemVO);
            }
        }

        /// <summary>
        /// Initializes hospital cards one to one with the sorted items. The cast requires clones of
        /// the hospital template.
        /// </summary>
        private void SetupHospitalItems(List<MilitaryItemComponent> itemComponents, List<MilitaryItemVO> soldierItemVOs)
        {
            for (int i = 0; i < itemComponents.Count; i++)
            {
                var soldierItemVO = soldierItemVOs[i];
                var hospitalComponent = (HospitalMilitaryItemComponent) itemComponents[i];
                hospitalComponent.Initialize(soldierItemVO);
            }
        }

        /// <summary>
        /// Clones the template amount times, activates each clone and appends it to UnitList in
        /// creation order. The component of type T is collected from each clone. An amount of 0
        /// adds nothing and returns an empty list.
        /// </summary>
        private List<T> CreateItemComponents<T>(int amount, MilitaryItemComponent templateComponent)
        {
            List<T> result = new List<T>();
            for (int i = 0; i < amount; i++)
            {
                var gameObject = Object.Instantiate(templateComponent.gameObject);
                gameObject.SetActive(true);
                UnitList.AddElement(gameObject.transform.rectTransform());
                result.Add(gameObject.GetComponent<T>());
            }
            return result;
        }

        /// <summary>
        /// Every card is removed from UnitList whatever the arguments are. Only the one cache
        /// matching the given mode and type is set to null, so only that set is rebuilt on its next
        /// update.
        /// </summary>
        public void RemoveItems(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
        {
            UnitList.RemoveAllElements();
            if (militaryProductionType == MilitaryProductionType.Recruiting)
            {
                if (militaryType == MilitaryType.Soldier)
                {
                    recruitingItemComponentsSoldier = null;
                }

                else if (militaryType == MilitaryType.Tool)
                {
                    recruitingItemComponentsTool = null;
                }
            }

            else if (militaryProductionType == MilitaryProductionType.Upgrade)
            {
                if (militaryType == MilitaryType.Soldier)
                {
                    upgradeItemComponentsSoldier = null;
                }

                else if (militaryType == MilitaryType.Tool)
                {
                    upgradeItemComponentsTool = null;
                }
            }

            else if (militaryProductionType == MilitaryProductionType.Healing)
            {
                hospitalItemComponentsSoldier = null;
            }
        }
        #endregion
    }
}

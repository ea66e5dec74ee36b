/*
 * Backs a hero dialog that moves unit items between a hero and the player's castle area, leaving
 * the item category, per-item limits and sort order to subclasses. SetupView clears and rebuilds
 * the slots from the hero's and the active area's counts, filtered by a type mask that the
 * subclass sets in SetItemTypeXMLMask, which must run before any filtering. View events become
 * ChangeHeroUnits server requests carrying parallel lists of unit IDs and amounts. Signals about
 * unit or entity changes request the hero's battle strength and rebuild the view. Callbacks are
 * subscribed while the view is enabled and dropped when it is disabled.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// T fixes the concrete view type, so subclasses reach its members through View without
    /// casting.
    /// </summary>
    public abstract class AHeroDialogAssignmentMediator<T> : Mediator where T : AHeroDialogAssignmentView
    {
        [Inject]
        public T View { protected get; set; }

        [Inject]
        public IHeroModelReader HeroModel { protected get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { protected get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { protected get; set; }

        [Inject]
        public HeroInfoFactory HeroInfoFactory { protected get; set; }

        [Inject]
        public HeroUnitsChangedSignal HeroUnitsChangedSignal { private get; set; }

        [Inject]
        public GameEntityUpdatedSignal GameEntityUpdatedSignal { protected get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { protected get; set; }

        [Inject]
        public HeroOverviewChangedSignal OverviewChangedSignal { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { protected get; set; }

        /// <summary>
        /// Set only by the subclass in SetItemTypeXMLMask, which SetupView calls. The move-all
        /// actions also filter with it, so they rely on SetupView having run first; OnRegister and
        /// OnEnable both call it.
        /// </summary>
        protected string itemTypeXMLMask;

        /// <summary>
        /// The enable and disable handlers are hooked before the first setup, so later toggles of
        /// the view resubscribe or drop the remaining callbacks.
        /// </summary>
        public override void OnRegister()
        {
            base.OnRegister();
            View.EnabledEvent += OnEnable;
            View.DisabledEvent += OnDisable;
            SetupView();
            RegisterCallbacks();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            View.EnabledEvent -= OnEnable;
            View.DisabledEvent -= OnDisable;
        }

        /// <summary>
        /// Insertion sort that walks the input from its last element to its first and puts each ID
        /// in front of the first kept ID it compares greater than, which gives descending order
        /// under CompareItems. With a numeric comparison on [3, 1, 2]: 2 is added; 1 is not greater
        /// than 2, so it is appended; 3 is greater than 2, so it goes to the front, giving [3, 2,
        /// 1]. Equal items end in reverse input order, the cost is quadratic, and an empty input
        /// returns an empty list.
        /// </summary>
        protected List<int> GetOrderedItemIDsForDisplay(List<int> itemIDs)
        {
            List<int> orderedItemIDs = new List<int>();

            for (int i = itemIDs.Count - 1; i >= 0; i--)
            {
                int index = 0;
                while (index < orderedItemIDs.Count)
                {
                    if (CompareItems(itemIDs[i], orderedItemIDs[index]) > 0)
                    {
                        orderedItemIDs.Insert(index, itemIDs[i]);
                        break;
                    }
                    index++;
                }
                if (index == orderedItemIDs.Count)
                {
                    orderedItemIDs.Add(itemIDs[i]);
                }
            }
            return orderedItemIDs;
        }

        /// <summary>
        /// Same insertion sort as the display order, but ranked by CompareItemsByPower.
        /// MoveAllItemsToHero uses it so the list handed to GetItemAmountToAssignToHero is in power
        /// order.
        /// </summary>
        protected List<int> GetOrderedItemIDsForTransferring(List<int> itemIDs)
        {
            List<int> orderedItemIDs = new List<int>();

            for (int i = itemIDs.Count - 1; i >= 0; i--)
            {
                int index = 0;
                while (index < orderedItemIDs.Count)
                {
                    if (CompareItemsByPower(itemIDs[i], orderedItemIDs[index]) > 0)
                    {
                        orderedItemIDs.Insert(index, itemIDs[i]);
                        break;
                    }
                    index++;
                }
                if (index == orderedItemIDs.Count)
                {
                    orderedItemIDs.Add(itemIDs[i]);
                }
            }
            return orderedItemIDs;
        }

        /// <summary>
        /// Must return one amount per ID, in the same order, because SendChangeHeroUnitsRequest
        /// drops the whole request when the counts differ.
        /// </summary>
        protected abstract List<int> GetItemAmountToAssignToHero(List<int> itemIDs);

        /// <summary>
        /// A negative result makes the single-argument move send nothing; the two-argument move
        /// uses the result as an upper bound on the requested quantity.
        /// </summary>
        protected abstract int GetItemAmountToAssignToHero(int itemID);

        protected abstract void SetItemTypeXMLMask();

        /// <summary>
        /// A positive result places the first item ahead of the second in the display order.
        /// </summary>
        protected abstract int CompareItems(int itemAId, int itemBId);

        protected abstract int CompareItemsByPower(int itemID, int orderedItemId);

        #region Register Callbacks

        /// <summary>
        /// Called from OnRegister and OnEnable and undone in UnregisterCallbacks on disable. The
        /// two lists must stay in step, so every handler added here is also removed there.
        /// </summary>
        private void RegisterCallbacks()
        {
            View.MoveAllItemsToHeroEvent += MoveAllItemsToHero;
            View.MoveAllItemsToCastleEvent += MoveAllItemsToCastle;
            View.MoveItemToCastleEvent += MoveItemToCastle;
            View.MoveItemToHeroEvent += MoveItemToHero;
            // The MoveItemToHero overload bound here is the one that matches this event's delegate
            // signature.
            View.MoveItemsToHeroEvent += MoveItemToHero;
            View.OpenItemInfoEvent += OpenItemInfo;
            HeroUnitsChangedSignal.AddListener(UnitDistributionChanged);
            OverviewChangedSignal.AddListener(SetupView);
            GameEntityUpdatedSignal.AddListener(UnitDistributionChanged);
        }

        private void UnregisterCallbacks()
        {
            View.MoveAllItemsToHeroEvent -= MoveAllItemsToHero;
            View.MoveAllItemsToCastleEvent -= MoveAllItemsToCastle;
            View.MoveItemToCastleEvent -= MoveItemToCastle;
            View.MoveItemToHeroEvent -= MoveItemToHero;
            View.MoveItemsToHeroEvent -= MoveItemToHero;
            View.OpenItemInfoEvent -= OpenItemInfo;
            HeroUnitsChangedSignal.RemoveListener(UnitDistributionChanged);
            OverviewChangedSignal.RemoveListener(SetupView);
            GameEntityUpdatedSignal.RemoveListener(UnitDistributionChanged);
        }

        #endregion

        #region UIEvents

        private void OnEnable()
        {
            SetupView();
            RegisterCallbacks();
        }

        private void OnDisable()
        {
            UnregisterCallbacks();
        }

        /// <summary>
        /// Two overloads exist because one signal carries no payload and the other carries an
        /// entity ID, which is ignored. Both request the battle strength and then redraw.
        /// </summary>
        private void UnitDistributionChanged()
        {
            GetHeroBattleStrength();
            SetupView();
        }

        private void UnitDistributionChanged(int entityID)
        {
            GetHeroBattleStrength();
            SetupView();
        }

        /// <summary>
        /// Sends the hero's entity token ID to the server under a game lock. Nothing here waits for
        /// the reply.
        /// </summary>
        private void GetHeroBattleStrength()
        {
            HeroEntity hero = GameEntityModelReader.GetHero(View.HeroID);
            var sendData = new RequestGetBattleStrengthHeroNetwork()
            {
                HeroId = hero.GameEntityToken.EntityId
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero, sendData, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        protected void OpenItemInfo(int itemID)
        {
        }

        #endregion UIEvents

        #region ViewSetup

        /// <summary>
        /// Slots are cleared first so a repeated setup does not stack entries. The mask is set
        /// before SetupAllAssignmentItems because that method filters with it.
        /// </summary>
        protected virtual void SetupView()
        {
            View.CleanUpSlots();
            HeroEntity hero = GameEntityModelReader.GetHero(View.HeroID);

            HeroInfoVO heroInfoVO = HeroInfoFactory.CreateHeroInfoVO(hero);
            View.Setup(heroInfoVO);

            SetItemTypeXMLMask();
            SetupAllAssignmentItems(hero);
        }

        #endregion ViewSetup

        #region View Actions

        #region MoveToCastle

        /// <summary>
        /// Sends an amount of 0 for every masked unit the hero holds; for example, hero items [10,
        /// 11] give ids [10, 11] and amounts [0, 0]. If nothing matches, the empty list makes
        /// SendChangeHeroUnitsRequest return without sending.
        /// </summary>
        protected void MoveAllItemsToCastle()
        {
            View.AssignmentIsIdleEvent.Fire();

            HeroEntity hero = GameEntityModelReader.GetHero(View.HeroID);
            List<int> allItemIDs = hero.GetAllItemIDs();
            allItemIDs = IdMaskHelper.FilterItemsByMask(itemTypeXMLMask, allItemIDs);
            List<int> itemsToChange = new List<int>();
            for (int i = 0; i < allItemIDs.Count; i++)
            {
                // Because i always equals the list's current count, this inserts at the end.
                itemsToChange.Insert(i, 0);
            }
            SendChangeHeroUnitsRequest(allItemIDs, itemsToChange);
        }

        #endregion MoveToCastle

        #region MoveToHero

        /// <summary>
        /// Takes the matching unit IDs from the own active area, filters them with the area as an
        /// extra argument, orders them by power, and lets the subclass decide how many of each the
        /// hero receives.
        /// </summary>
        protected void MoveAllItemsToHero()
        {
            View.AssignmentIsIdleEvent.Fire();

            List<int> allAvaiableItems = GameEntityModelReader.OwnActiveArea.GetAllItemIDs();
            allAvaiableItems = IdMaskHelper.FilterItemsByMaskClearingZeroValues(itemTypeXMLMask, allAvaiableItems, GameEntityModelReader.OwnActiveArea);
            allAvaiableItems = GetOrderedItemIDsForTransferring(allAvaiableItems);
            List<int> amounts = GetItemAmountToAssignToHero(allAvaiableItems);

            SendChangeHeroUnitsRequest(allAvaiableItems, amounts);
        }

        /// <summary>
        /// Clamps the requested quantity to the subclass limit: a quantity of 50 with a limit of 30
        /// sends 30, while a quantity of 20 sends 20.
        /// </summary>
        protected void MoveItemToHero(int itemID, int quantity)
        {
            int itemLimitation = GetItemAmountToAssignToHero(itemID);
            List<int> itemIDs = new List<int> { itemID };
            List<int> amounts = new List<int> { quantity > itemLimitation ? itemLimitation : quantity };

            SendChangeHeroUnitsRequest(itemIDs, amounts);
        }

        #endregion MoveToHero

        private void MoveItemToCastle(int itemID)
        {
            View.AssignmentIsIdleEvent.Fire();
            List<int> itemIDs = new List<int> { itemID };
            List<int> amounts = new List<int> { 0 };

            SendChangeHeroUnitsRequest(itemIDs, amounts);
        }

        /// <summary>
        /// Sends the full limit for the unit. A limit of 0 still sends an amount of 0; only a
        /// negative limit skips the request.
        /// </summary>
        private void MoveItemToHero(int itemID)
        {
            View.AssignmentIsIdleEvent.Fire();
            int itemLimitation = GetItemAmountToAssignToHero(itemID);

            if (itemLimitation >= 0)
            {
                List<int> itemIDs = new List<int> { itemID };
                List<int> amounts = new List<int> { itemLimitation };
                SendChangeHeroUnitsRequest(itemIDs, amounts);
            }
        }

        /// <summary>
        /// Empty or mismatched lists are dropped silently. Otherwise the lists are sent as given,
        /// under a game lock, for the view's hero ID.
        /// </summary>
        private void SendChangeHeroUnitsRequest(List<int> itemIDs, List<int> amounts)
        {
            if (itemIDs.Count == 0 || amounts.Count != itemIDs.Count)
            {
                return;
            }

            var sendData = new RequestChangeHeroUnitsNetwork()
            {
                HeroId = View.HeroID,
                UnitIds = itemIDs,
                Amounts = amounts
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroUnits, sendData, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        #endregion View Actions

        #region Setup

        /// <summary>
        /// Creates one slot per masked hero item ID, in display order. Each ID can show a hero
        /// entry and a castle entry, and an entry appears only when that side's count is above
        /// zero. The icon filename, built from the unit's military type, its name and the own
        /// faction, is shared by both entries.
        /// </summary>
        protected void SetupAllAssignmentItems(HeroEntity hero)
        {
            List<int> allItemIDs = hero.GetAllItemIDs();
            allItemIDs = IdMaskHelper.FilterItemsByMask(itemTypeXMLMask, allItemIDs);
            allItemIDs = GetOrderedItemIDsForDisplay(allItemIDs);

            View.CreateNewSlots(allItemIDs.Count);

            for (int i = 0; i < allItemIDs.Count; i++)
            {
                int itemID = allItemIDs[i];
                int itemAmount = hero.GetIntValue(itemID);
                IUnitItemXmlNodeVo vo = BalancingXmlModel.GetItemVO<IUnitItemXmlNodeVo>(itemID);
                string filename = MilitaryFilenameProvider.GetFilename(vo.MilitaryType, vo.UnitName, GameEntityModelReader.GetOwnFactionName(), true);
                if (itemAmount > 0)
                {
                    View.SetupAnAssigmentItem(itemAmount, itemID, AssignmentItemViewPlacement.Hero);
                    View.SetupIcon(itemID, filename, AssignmentItemViewPlacement.Hero);
                }
                itemAmount = GameEntityModelReader.OwnActiveArea.GetIntValue(itemID);
                if (itemAmount > 0)
                {
                    View.SetupAnAssigmentItem(itemAmount, itemID, AssignmentItemViewPlacement.Castle);
                    View.SetupIcon(itemID, filename, AssignmentItemViewPlacement.Castle);
                }
            }
        }
    }

    #endregion Setup
}

/*
 * Shows the trader's offers and the castle refill, and sends a purchase once the cost check
 * passes. OnOpen and OnClose attach and detach the view's two click events and the entity-update
 * listener as a pair. Each properties update rebuilds the offer list from the balancing packages
 * for the player's current level, then computes the refill. The refill is kept in refillPackageVO,
 * which UpdateRefill rewrites and OnRefillClicked hands to the refill dialog. A clicked offer is
 * looked up by its id and sent only from CostChecker's success callback, as one pack for the
 * kingdom's area.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Event;
using UnityEngine;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    /// <summary>
    /// The resource trader of a kingdom: lists the trader's packages for the player's level, buys
    /// one (after the cost check) for the kingdom's area, and opens the castle refill dialog with
    /// the refill that the area's free storage allows, repriced on every entity update.
    /// </summary>
    public class ResourceTraderMediator : ADialogMediator<ResourceTraderView, ResourceTraderDialogScreenProperties>
    {
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public GenericRewardFactory GenericRewardFactory { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public GameEntitiesUpdatedSignal GameEntitiesUpdatedSignal { private get; set; }

        /// <summary>
        /// Rewritten by each UpdateRefill; the refill dialog receives whichever instance was
        /// computed last, so its cost matches the price on the button.
        /// </summary>
        private RefillPackageVO refillPackageVO;

        protected override void OnOpen()
        {
            View.OfferClicked += OnOfferClicked;
            View.RefillClicked += OnRefillClicked;
            // Entity updates can change the area's free storage, so the refill is repriced on each
            // one; OnClose must remove this same handler.
            GameEntitiesUpdatedSignal.AddListener(UpdateRefill);
        }

        protected override void OnClose()
        {
            View.OfferClicked -= OnOfferClicked;
            View.RefillClicked -= OnRefillClicked;
            GameEntitiesUpdatedSignal.RemoveListener(UpdateRefill);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // The list is cleared first so that a repeated properties update does not add the
            // packages a second time.
            View.ClearOffers();
            foreach (EventPackageXmlNodeVO package in BalancingXmlModel.GetResourceTraderEventPackages(GameEntityModel.OwnPlayer.GetLevel()))
            {
                int rewardId = package.RewardXmlNodeVO.XmlID;
                Sprite rewardSprite;
                // The result is ignored: the offer is added whether or not a sprite was found for
                // the reward id.
                Singleton<SpriteProvider>.Instance.TryGetSprite(rewardId, out rewardSprite);
                View.AddOffer(package.Id, GenericRewardFactory.GetLocalizedRewardName(rewardId), Localize.Number(package.CostXmlNodeVO.Amount, 0, LocalizeRoundOption.Round),
                    Localize.Number(package.RewardXmlNodeVO.Amount, 0, LocalizeRoundOption.Round), rewardSprite);
            }
            // Runs after the offers so the refill button is priced whenever the dialog's
            // properties change, not only on entity updates.
            UpdateRefill();
        }

        private void UpdateRefill()
        {
            refillPackageVO = RefillPackageVO.CreateRefillpackageVO(BalancingXmlModel, GameEntityModel, CurrentProperties.KingdomType);
            // A cost of zero greys the button; for example, cost 0 shows "0" and greyed stays
            // true.
            View.SetRefill(Localize.Number(refillPackageVO.Cost, 0, LocalizeRoundOption.Round), refillPackageVO.Cost == 0);
        }

        private void OnRefillClicked()
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.ResourceFillUp, "Default"), refillPackageVO), DialogPriority.ForceForeground);
        }

        private void OnOfferClicked(int packageId)
        {
            var package = BalancingXmlModel.GetItemVO<EventPackageXmlNodeVO>(packageId);
            // BuyPackage runs only if the cost check succeeds; the lambda captures packageId, not
            // the looked-up package.
            CostChecker.Attempt(package.CostXmlNodeVO, () => BuyPackage(packageId));
        }

        /// <summary>
        /// One package for the kingdom's area; the game stays locked until the server answers.
        /// </summary>
        private void BuyPackage(int packageId)
        {
            var request = new RequestTraderEventBuyPackNetwork
            {
                AreaId = GameEntityModel.GetAreaForKingdom(CurrentProperties.KingdomType).GameEntityToken.EntityId,
                PackXmlId = packageId,
                Quantity = 1
            };
            // The Lock condition keeps the game locked until the server's reply arrives.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.TraderEventBuyPack, request, new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}

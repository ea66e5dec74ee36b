/*
 * Shows the castle refill offer for one kingdom and sends the purchase to the server. On each
 * properties update and on each game entity update it rebuilds a RefillPackageVO from free storage
 * space and balancing factors. It then colors the gem cost red when the player's gems fall short
 * and redraws one row per non-zero resource. A buy click reads the last package built, so
 * UpdateRefillDialog must have run before a click; the request carries the kingdom's area id and
 * the three amounts, and the reply callback closes the dialog. OnOpen and OnClose add and remove
 * the same two handlers.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Event;
using Elroria.Core.Localization;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    public class CastleRefillPackPurchaseDialogMediator : ADialogMediator<CastleRefillPackPurchaseDialogView, RefillPackageVO>
    {
        /// <summary>
        /// Rebuilt on every update, so OnBuyButtonClicked sends exactly the amounts last shown.
        /// </summary>
        private RefillPackageVO refillPackageVO = null;
        /// <summary>
        /// Cost text color as the view had it when properties were set, used to undo the red
        /// warning.
        /// </summary>
        private Color color;

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public GameEntitiesUpdatedSignal GameEntitiesUpdatedSignal { private get; set; }

        #region Protected methods

        protected override void OnOpen()
        {
            this.View.BuyButtonClicked += OnBuyButtonClicked;
            // Storage changes alter both the amounts and the cost, so the dialog re-runs
            // UpdateRefillDialog while it is open.
            this.GameEntitiesUpdatedSignal.AddListener(OnGameEntityUpdate);
        }

        protected override void OnClose()
        {
            this.View.BuyButtonClicked -= OnBuyButtonClicked;
            this.GameEntitiesUpdatedSignal.RemoveListener(OnGameEntityUpdate);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // Taken before UpdateRefillDialog, which may turn the text red.
            this.color = this.View.CostText.color;
            this.UpdateRefillDialog();
        }
        #endregion

        #region Private methods

        private void OnGameEntityUpdate()
        {
            this.UpdateRefillDialog();
        }

        private void UpdateRefillDialog()
        {
            this.refillPackageVO = RefillPackageVO.CreateRefillpackageVO(this.BalancingXmlModel, this.GameEntityModel, this.CurrentProperties.KingdomType);

            int gemsOwned = this.GameEntityModelReader.OwnPlayer.GetCurrentGems();
            // Example: 120 gems owned against a cost of 129 gives red; 129 gems or more restores
            // the saved color.
            this.View.CostText.color = gemsOwned < this.refillPackageVO.Cost ? Color.red : this.color;
            this.View.CostText.text = Localize.Number(this.refillPackageVO.Cost, 0, LocalizeRoundOption.Round);

            // Old rows are removed first so that repeated updates don't stack duplicates; rows
            // then appear in wood, stone, food order.
            this.View.ClearResourceComponents();
            this.AddResourceComponent(ResourceType.Wood);
            this.AddResourceComponent(ResourceType.Stone);
            this.AddResourceComponent(ResourceType.Food);
        }

        private void OnBuyButtonClicked()
        {
            KingdomType kingdomType = this.CurrentProperties.KingdomType;
            var gameEntityToken = this.GameEntityModelReader.GetAreaForKingdom(kingdomType).GameEntityToken;
            int areaId = gameEntityToken.EntityId;

            var request = new RequestResourceTraderRefillNetwork() { 
                AreaId = areaId ,
                WoodAmount = this.refillPackageVO.GetAmount(ResourceType.Wood),
                StoneAmount = this.refillPackageVO.GetAmount(ResourceType.Stone),
                FoodAmount = this.refillPackageVO.GetAmount(ResourceType.Food)
            };

            this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ResourceTraderRefill,
                            request, new LockConditionVO((protoBuf) => this.OnRefillResponse(protoBuf), GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// Closes on any reply; the response content is not read.
        /// </summary>
        private void OnRefillResponse(IProtoBuf protoBuf)
        {
            this.RequestClose();
        }

        private void AddResourceComponent(ResourceType resourceType)
        {
            int resourceAmount = this.refillPackageVO.GetAmount(resourceType);
            // A resource whose storage is already full has amount 0 and gets no row.
            if (resourceAmount > 0)
            {
                this.View.AddResourceComponent(Localize.Number(resourceAmount, 0, LocalizeRoundOption.Round), resourceType.GetResourceSprite());
            }
        }
        #endregion
    }
}

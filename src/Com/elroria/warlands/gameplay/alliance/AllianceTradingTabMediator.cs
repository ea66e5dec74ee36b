/*
 * Drives the alliance trading tab, which sends resources from the local player's castle to another
 * player's castle in the kingdom the view has selected. On open it sets up the view with both
 * players and requests the other player's alliance area info. It builds the resource rows when
 * that reply arrives with status OK, and rebuilds them on entity updates, kingdom switches and
 * trade replies. Sending turns each row's slider value into a StartTrading request between the two
 * castles of View.CurrentKingdom, and the reply sets the remaining time on that kingdom's progress
 * entry. View.CurrentKingdom is the state every handler reads, so it has to be set before any
 * refresh.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.reader;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.gameplay.kingdoms.components.sendDialog;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog;

namespace com.elroria.warlands.gameplay.alliance
{
    public class AllianceTradingTabMediator : ATabMediator<AllianceTradingTabView, AllianceTradingDialogPropertiesVO>
    {


        [Inject]public AlliancesModel AlliancesModel { private get; set; }

        [Inject]public ICastleModelReader CastleModelReader { private get; set; }

        [Inject]public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject] public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]public ResourcesReader ResourcesReader { private get; set; }

        [Inject] public ProgressTrackingModel ProgressTrackingModel { private get; set; }

        [Inject]public ProgressEntryFinishedSignal ProgressEntryFinishedSignal { get; set; }

        [Inject] public KingdomTransferProgressTrackingUpdatedSignal KingdomTransferProgressTrackingUpdatedSignal { private get; set; }

        [Inject] public SwitchToKingdomSignal KingdomSwitchedSignal { private get; set; }

        [Inject] public SkipAllianceTradeSignal SkipAllianceTradeSignal { private get; set; }

        [Inject]public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]public GameEntitiesUpdatedSignal GameEntitiesUpdatedSignal { private get; set; }

        /// <summary>
        /// Each listener and view event added here has a matching removal in OnDialogClose. A
        /// handler left attached after close would keep calling into this tab's view.
        /// </summary>
        protected override void OnDialogOpen()
        {
            this.ProgressEntryFinishedSignal.AddListener(this.HandleProgressEntryFinishedSignal);
            this.KingdomSwitchedSignal.AddListener(this.HandleKingdomSwitchedSignal);
            this.KingdomTransferProgressTrackingUpdatedSignal.AddListener(this.HandleKingdomTransferProgressTrackingUpdatedSignal);
            GameEntitiesUpdatedSignal.AddListener(this.OnEntitiesUpdated);

            this.View.SendButtonClickedEvent += OnSendButtonClickedEvent;
            this.View.SelectKingdomEvent += OnSelectSourceKingdomEvent;
            this.View.ArriveNowButtonClickedEvent += OnArriveNowButtonClickedEvent;
        }


        /// <summary>
        /// Mirrors OnDialogOpen one to one.
        /// </summary>
        protected override void OnDialogClose()
        {
            this.ProgressEntryFinishedSignal.RemoveListener(this.HandleProgressEntryFinishedSignal);
            this.KingdomSwitchedSignal.RemoveListener(this.HandleKingdomSwitchedSignal);
            this.KingdomTransferProgressTrackingUpdatedSignal.RemoveListener(this.HandleKingdomTransferProgressTrackingUpdatedSignal);
            GameEntitiesUpdatedSignal.RemoveListener(this.OnEntitiesUpdated);

            this.View.SendButtonClickedEvent -= OnSendButtonClickedEvent;
            this.View.SelectKingdomEvent -= OnSelectSourceKingdomEvent;
            this.View.ArriveNowButtonClickedEvent -= OnArriveNowButtonClickedEvent;
        }

        protected override void OnOpen()
        {
            // ownPlayer holds the player named by Properties.PlayerId, the same player the
            // area-info request and the trade target; the local player comes from
            // GameEntityModelReader.OwnPlayer.
            PlayerEntity ownPlayer = this.GameEntityModelReader.GetPlayer(this.Properties.PlayerId);

            // Setup receives the active area's kingdom, the other player's castles and the
            // alliance sending time before UpdateKingdomSelection draws the chosen kingdom.
            this.View.Setup(GameEntityModelReader.OwnPlayer, GameEntityModelReader.ActiveArea.KingdomType, ownPlayer, CastleModelReader.FindPlayerCastles(ownPlayer), AlliancesModel.ResourcesSendingTime);
            this.View.UpdateKingdomSelection();
            // The rows need the member's storage capacities: the reply's command stores them in his
            // castles, then HandleAreaInfoResponse lists the rows.
            this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetAllianceAreaInfo, new RequestGetAllianceAreaInfoNetwork { TargetPlayerId = this.Properties.PlayerId }, new LockConditionVO(this.HandleAreaInfoResponse, GameLockBehaviourType.Lock));
            // The progress display is filled at once from the tracking model and does not wait for
            // the area-info reply.
            UpdateProgressTracking();
        }

        /// <summary>
        /// A refusal leaves the rows empty (the castles got no capacities).
        /// </summary>
        private void HandleAreaInfoResponse(IProtoBuf t)
        {
            // A reply of another type is treated like a refusal, because the cast yields null.
            ResponseGetAllianceAreaInfoNetwork response = t as ResponseGetAllianceAreaInfoNetwork;
            if (response != null && response.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                UpdateItems();
            }
        }

        protected override void OnDialogPropertiesUpdate()
        {
        }

        protected override void OnClose()
        {
        }

        /// <summary>
        /// Any entity update rebuilds the rows, so amounts held in the own area stay current.
        /// </summary>
        private void OnEntitiesUpdated()
        {
            UpdateItems();
        }

        private void OnSelectSourceKingdomEvent()
        {
            // EntryToIgnore gets the kingdoms CastleModelReader reports as locked between the
            // local player and the other player, and OnlyUnlocked narrows the choice further.
            KingdomChooseWindowPropertiesVO windowProperties = new KingdomChooseWindowPropertiesVO
            {
                EntryToIgnore = this.CastleModelReader.GetLockedKingdomsOfAnotherPlayer(this.GameEntityModelReader.OwnPlayer, this.GameEntityModelReader.GetPlayer(Properties.PlayerId)),
                KingdomChooseDialogType = KingdomChooseDialogType.OnlyUnlocked
            };

            // The chooser is forced to the foreground over this dialog.
            this.OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("KingdomChooseDialog", "Default"), windowProperties), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Builds one row per entry of the other player's castle in View.CurrentKingdom. Each entry
        /// key is a capacity that is mapped to a resource item id, and the row amount is the own
        /// area's value for that id.
        /// </summary>
        private void UpdateItems()
        {
            var chooseResourcesVO = new List<AllianceResourceTransferItemVO>();
            AreaEntity ownArea = GameEntityModelReader.GetAreaForKingdom(View.CurrentKingdom, null);
            PlayerEntity player = GameEntityModelReader.GetPlayer(Properties.PlayerId);
            ResourcesVO ownCapacities, ownCurrent;
            ResourcesReader.ReadResourcesAndCapacity(ownArea, out ownCurrent, out ownCapacities);
            CastleVO castleVO = CastleModelReader.FindKingdomCastle(player, View.CurrentKingdom);

            // Capacity is the smaller of the own amount and the entry value. Example: the own area
            // holds 500 of a resource and the entry value is 300, which gives AmountSource 500 and
            // Capacity 300.
            foreach (var item in castleVO.Values)
            {
                var resourceId = ResourcesHelper.GetResourceItemIdByCapacity(item.Key);
                int amountSent = ownArea.GetIntValue(resourceId);
                // A resource the own area holds none of gets no row, so the list can end up empty.
                if (amountSent <= 0) continue;
                // Every row gets the same ShippingCosts, taken from a balancing property's default
                // value, and the transfer type Resources.
                AllianceResourceTransferItemVO vo = new AllianceResourceTransferItemVO
                {
                    BalancingVO = BalancingXmlModel.GetItemVO<ItemXmlNodeVO>(resourceId),
                    ShippingCosts = (float) BalancingXmlModel.GetPropertyItemVOById(101100159).DefaultValue,
                    KingdomType = View.CurrentKingdom,
                    AmountSource = amountSent,
                    Capacity = Mathf.Min(amountSent, item.Value),
                    KingdomSendDialogTransferType = KingdomSendDialogTransferType.Resources
                };

                chooseResourcesVO.Add(vo);
            }

            View.SetItems(chooseResourcesVO);
        }

        /// <summary>
        /// Requests skipping the running trade for the view's current kingdom toward the player in
        /// Properties. This handler refreshes nothing itself.
        /// </summary>
        private void OnArriveNowButtonClickedEvent()
        {
            AllianceSkipTransferTradeVO skipVO = new AllianceSkipTransferTradeVO
            {
                SourceKingdomType = View.CurrentKingdom,
                PlayerId = Properties.PlayerId
            };

            SkipAllianceTradeSignal.Dispatch(skipVO);
        }

        private void OnSendButtonClickedEvent(bool premium)
        {
            // Each item component becomes a pair of balancing item id and slider value. The int
            // cast truncates the float toward zero, so 149.7 becomes 149.
            var resources = new List<DataIntegerTupleNetwork>();
            foreach (AllianceSendListItemComponent item in View.ItemComponents)
            {
                resources.Add(new DataIntegerTupleNetwork { Value1 = item.ItemVO.BalancingVO.Id, Value2 = (int)item.SliderValue });
            }

            // Both area ids are castles in View.CurrentKingdom: the start is the local player's,
            // the target is the other player's. premium is passed through unchanged.
            var request = new RequestStartTradingNetwork
            {
                StartAreaId = CastleModelReader.FindKingdomCastle(GameEntityModelReader.OwnPlayer, View.CurrentKingdom).ID,
                TargetAreaId = CastleModelReader.FindKingdomCastle(GameEntityModelReader.GetPlayer(Properties.PlayerId), View.CurrentKingdom).ID,
                SendedResources = resources,
                Premium = premium
            };

            // Sent with a Lock condition; HandleStartResponse receives the reply.
            this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.StartTrading, request, new LockConditionVO(this.HandleStartResponse, GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// A reply of the expected type copies TradingTime into the current kingdom's
        /// SendAllianceResources progress entry, if one exists. The refreshes below run even when
        /// the reply is null or of another type.
        /// </summary>
        private void HandleStartResponse(IProtoBuf t)
        {
            ResponseStartTradingNetwork response = t as ResponseStartTradingNetwork;

            if (response != null)
            {
                var progressTrackingVO = (ProgressTrackingModel.GetProgress(ProgressTrackingType.SendAllianceResources, View.CurrentKingdom) as ProgressTrackingVO);
                if (progressTrackingVO != null) progressTrackingVO.RemainingSeconds = response.TradingTime;
            }

            // Selection, rows and progress are redrawn so the view shows the stock and the timer
            // after the send.
            View.UpdateKingdomSelection();
            UpdateItems();
            UpdateProgressTracking();
        }

        /// <summary>
        /// CurrentKingdom is set first because UpdateItems and UpdateProgressTracking both read it.
        /// </summary>
        private void HandleKingdomSwitchedSignal(KingdomType kingdomType)
        {
            View.CurrentKingdom = kingdomType;
            View.UpdateKingdomSelection();
            UpdateItems();
            UpdateProgressTracking();
        }

        private void HandleKingdomTransferProgressTrackingUpdatedSignal()
        {
            UpdateProgressTracking();
        }

        private void UpdateProgressTracking()
        {
            // The cast gives null when there is no entry or the entry is of another type, and the
            // view receives that null.
            var progressTrackingVO = (ProgressTrackingModel.GetProgress(ProgressTrackingType.SendAllianceResources, View.CurrentKingdom) as ProgressTrackingVO);
            View.UpdateTradingProgress(progressTrackingVO);
        }

        private void HandleProgressEntryFinishedSignal(ProgressTrackingVO progressTrackingVO)
        {
            // Clears the progress display only for a finished SendAllianceResources entry of the
            // kingdom currently shown; entries of other kingdoms are ignored.
            if (progressTrackingVO.TrackingType == ProgressTrackingType.SendAllianceResources && progressTrackingVO.KingdomType == this.View.CurrentKingdom)
            {
                View.UpdateTradingProgress(null);
            }
        }
    }
}

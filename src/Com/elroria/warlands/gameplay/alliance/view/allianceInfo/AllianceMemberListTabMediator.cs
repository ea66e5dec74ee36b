/*
 * Mediator of the member list tab. On each InitTab it works out the member cap and whether the
 * alliance is the player's own, sets up the view, and asks for the member list to be loaded. The
 * list is drawn when AllianceMemberListUpdatedSignal fires; that signal is listened to from dialog
 * open to dialog close, not through the tab's own open and close hooks. The tab also kicks members
 * and opens a player's info on click.
 */
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.helper;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.honor.view;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceMemberListTabMediator : AAllianceTabMediator<AllianceMemberListTabView>
    {
        private int maxMembers;

        /// <summary>
        /// Set in InitTabHook and reused when the list update arrives, where it is passed on to
        /// SetMemberListContent.
        /// </summary>
        private bool ownAlliance;

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public CostChecker CostChecker { private get; set; }

        [Inject]
        public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

        [Inject]
        public AllianceMemberListUpdatedSignal AllianceMemberListUpdatedSignal { private get; set; }

        [Inject]
        public LoadAllianceMemberListSignal LoadAllianceMemberListSignal { private get; set; }

        protected override void OnOpenHook()
        {
            View.KickPlayerEvent += OnKickPlayer;
            View.MemberClickedEvent += OnMemberClickedEvent;
        }

        protected override void OnCloseHook()
        {
            View.KickPlayerEvent -= OnKickPlayer;
            View.MemberClickedEvent -= OnMemberClickedEvent;
        }

        protected override void OnDialogOpen()
        {
            AllianceMemberListUpdatedSignal.AddListener(HandleMemberListUpdated);
        }

        protected override void OnDialogClose()
        {
            AllianceMemberListUpdatedSignal.RemoveListener(HandleMemberListUpdated);
        }

        /// <summary>
        /// Runs on open and after each data update of the shown alliance, so each update dispatches
        /// a new load with the alliance id and its MemberListLoadMode. The management button and
        /// own player id are set only for the own alliance.
        /// </summary>
        protected override void InitTabHook(AllianceVO allianceVO)
        {
            maxMembers = AllianceBalancingHelper.GetMaximumMembers(BalancingXmlModel);
            ownAlliance = GameEntityModelReader.OwnAlliance != null && allianceVO.AllianceID == GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
            if (ownAlliance)
            {
                View.SetManagementButton(GameEntityModelReader.OwnAlliance.MyRank);
                View.OwnPlayerId = GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId;
            }

            View.CurrentKingdom = GameEntityModelReader.CurrentKingdomType;
            View.SetMembersAmountHeaderText(maxMembers);
            LoadAllianceMemberListSignal.Dispatch(new LoadAllianceListParam(allianceVO.AllianceID, allianceVO.MemberListLoadMode));
        }

        /// <summary>
        /// Reads Members from the alliance VO stored by the last InitTab, not from the signal,
        /// which carries no data.
        /// </summary>
        private void HandleMemberListUpdated()
        {
            View.SetMemberListContent(allianceVO.Members, ownAlliance);
        }

        /// <summary>
        /// Kicking oneself is ignored. The row is removed from the view before the request is sent,
        /// so the list changes without waiting for a server reply.
        /// </summary>
        protected void OnKickPlayer(int playerID)
        {
            if (playerID == GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId)
                return;

            RequestKickPlayerFromAllianceNetwork requestKickPlayerFromAlliance = new RequestKickPlayerFromAllianceNetwork()
            {
                AllianceMemberIdToKick = playerID
            };

            View.RemoveMemberItem(playerID);
            SendServerMessageSignal.Dispatch(Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType.KickPlayerFromAlliance, requestKickPlayerFromAlliance, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        private void OnMemberClickedEvent(int id)
        {
            OpenPlayerInfoDialogSignal.Dispatch(id);
        }
    }
}

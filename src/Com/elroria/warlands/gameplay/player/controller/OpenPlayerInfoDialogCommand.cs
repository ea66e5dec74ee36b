/*
 * Gathers a player's info and two ranking positions in sequence, then opens the player info
 * dialog. The command retains itself and sends the PlayerInfo server request under a game lock. On
 * the response, it asks for the player's Players ranking and then its Fear ranking, each through
 * the shared single-ranking signal. Each handler removes itself before the next request, so a
 * later ranking update reaches only the matching handler. The stored responses feed the dialog,
 * after which the command releases itself.
 */
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.commons.helper;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.command.impl;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using com.elroria.warlands.gameplay.ranking;

namespace com.elroria.warlands.gameplay.player.controller
{
    public class OpenPlayerInfoDialogCommand : Command
    {
        /// <summary>
        /// The ranking handlers fill these in order, and both are read only in OpenDialog.
        /// </summary>
        private RankingResponseVO m_honorRankingInfo;
        private RankingResponseVO m_fearRankingInfo;

        [Inject]
        public int PlayerID { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public GetSinglePlayerRankSignal GetSinglePlayerRankSignal { private get; set; }
        
        [Inject]
        public SingleRankingUpdatedSignal SingleRankingUpdatedSignal { private get; set; }

        public override void Execute()
        {
            // Keeps the command alive across the asynchronous chain; the matching Release is in
            // OpenDialog.
            Retain();
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerInfo, new RequestPlayerInfoNetwork { PlayerIdToRequest = PlayerID }, new LockConditionVO(new GenericEvent<SilentOrbit.ProtocolBuffers.IProtoBuf>(RequestHonorRankingInfo), GameLockBehaviourType.Lock));
        }

        private void RequestHonorRankingInfo(SilentOrbit.ProtocolBuffers.IProtoBuf t)
        {
            // Filters the Players ranking down to PlayerID.
            RankingFiltersVO rankingFiltersVO = new RankingFiltersVO(RankingType.Players, null, -1, 1, -1) { TargetId = PlayerID };
            SingleRankingUpdatedSignal.AddListener(HandleHonorRankingReceived);
            GetSinglePlayerRankSignal.Dispatch(rankingFiltersVO);
        }

        private void HandleHonorRankingReceived(RankingResponseVO rankingResponse)
        {
            // Removed before the fear ranking is requested, since both requests report through the
            // same signal.
            SingleRankingUpdatedSignal.RemoveListener(HandleHonorRankingReceived);
            m_honorRankingInfo = rankingResponse;
            RequestFearRankingInfo();
        }

        private void RequestFearRankingInfo()
        {
            RankingFiltersVO rankingFiltersVO = new RankingFiltersVO(RankingType.Fear, null, -1, 1, -1) { TargetId = PlayerID };
            SingleRankingUpdatedSignal.AddListener(HandleFearRankingReceived);
            GetSinglePlayerRankSignal.Dispatch(rankingFiltersVO);
        }

        private void HandleFearRankingReceived(RankingResponseVO rankingResponse)
        {
            SingleRankingUpdatedSignal.RemoveListener(HandleFearRankingReceived);
            m_fearRankingInfo = rankingResponse;
            OpenDialog();
        }

        private void OpenDialog()
        {
            // Each rank is the Index of the first result entry in its response.
            int honRank = m_honorRankingInfo.Result[0].Index;
            int fearRank = m_fearRankingInfo.Result[0].Index;

            OpenDialogSignal.Dispatch(new OpenDialogVO(ScreenIdentifierCreator.PlayerInfoDialog(PlayerID), new PlayerInfoDialogVO(PlayerID, honRank, fearRank)), DialogPriority.ForceForeground);
            Release();
        }
    }
}

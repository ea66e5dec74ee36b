/*
 * Mediates the extended chat panel. While the panel is open, it forwards view events to signals,
 * sends typed text to the server, and fills the view from ChatModel and the player's alliance.
 * OnOpen subscribes to view events and signals, and OnClose removes exactly the same handlers, so
 * both lists must change together. New messages reach the view through ChatMessagesUpdatedSignal.
 * Member-list updates refresh the online count and list.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;

namespace com.elroria.warlands.gameplay.chat.view
{
    public class ExtendedChatMediator : APanelMediator<ExtendedChatView>
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public ChatMessagesUpdatedSignal ChatMessagesUpdatedSignal { private get; set; }

        [Inject]
        public SwitchToMiniChatSignal SwitchToMiniChatSignal { private get; set; }

        [Inject]
        public UpdateAllianceMembersSignal UpdateAllianceMembersSignal { private get; set; }

        [Inject]
        public AllianceMemberListUpdatedSignal AllianceMemberListUpdatedSignal { private get; set; }

        [Inject]
        public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        protected override void OnOpen()
        {
            View.EditEndEvent += OnEditEnd;
            // Method-group delegates from the same signal instance compare equal, so the matching
            // -= in OnClose detaches them.
            View.HideButtonClickedEvent += SwitchToMiniChatSignal.Dispatch;
            View.ShowPlayersOnlineButtonClickedEvent += UpdateAllianceMembersSignal.Dispatch;
            View.BackToChatButtonClickedEvent += UpdateMessages;
            View.PlayerInfoClickedEvent += OpenPlayerInfoDialogSignal.Dispatch;

            // The view is fed each new message directly; ChatModel has already stored it before
            // the dispatch.
            ChatMessagesUpdatedSignal.AddListener(View.AddChatMessage);
            AllianceMemberListUpdatedSignal.AddListener(HandleAllianceMemberListUpdatedSignal);

            SetUpView();
        }

        protected override void OnClose()
        {
            View.EditEndEvent -= OnEditEnd;
            View.HideButtonClickedEvent -= SwitchToMiniChatSignal.Dispatch;
            View.ShowPlayersOnlineButtonClickedEvent -= UpdateAllianceMembersSignal.Dispatch;
            View.BackToChatButtonClickedEvent -= UpdateMessages;
            View.PlayerInfoClickedEvent -= OpenPlayerInfoDialogSignal.Dispatch;

            ChatMessagesUpdatedSignal.RemoveListener(View.AddChatMessage);
            AllianceMemberListUpdatedSignal.RemoveListener(HandleAllianceMemberListUpdatedSignal);
        }

        private void OnEditEnd(string text)
        {
            // Posting uses IgnoreLock, unlike the member request, and the message appears only
            // after the server reply runs PostInAllianceChatNetworkResponseCommand.
            SendServerMessageSignal.Dispatch(DataMobileCommandType.PostInAllianceChat, new RequestPostInAllianceChatNetwork() { Text = text }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        private void SetUpView()
        {
            // Expects OwnPlayer to be set before the panel opens.
            View.SetOwnPlayerId(GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId);

            if(GameEntityModelReader.OwnAlliance != null)
            {
                AllianceVO allianceVO = AlliancesModel.GetAlliance(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId);

                // Leader id and member count are set only when the alliance is in AlliancesModel
                // and has a leader; otherwise those parts of the view keep their previous content.
                if(null != allianceVO && null != allianceVO.AllianceLeader)
                {
                    View.SetLeaderId(allianceVO.AllianceLeader.ID);
                    View.SetPlayersOnlineAmount(allianceVO.Members);
                }
            }

            // Shows the stored history last, after ids are set.
            UpdateMessages();
        }

        private void UpdateMessages()
        {
            // Also bound to the back-to-chat button, which redraws the full stored list.
            View.ShowChatMessages(ChatModel.ChatMessages);
        }

        /// <summary>
        /// Expects an own alliance that AlliancesModel can return when the member-list update
        /// fires.
        /// </summary>
        private void HandleAllianceMemberListUpdatedSignal()
        {
            AllianceVO allianceVO = AlliancesModel.GetAlliance(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId);
            View.SetPlayersOnlineAmount(allianceVO.Members);
            View.UpdatePlayersOnline(allianceVO.Members);
        }
    }
}

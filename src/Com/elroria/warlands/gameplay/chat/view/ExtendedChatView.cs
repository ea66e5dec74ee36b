/*
 * Holds the chat state given to it through setters (own player id, leader id, online count,
 * messages and members) and turns the UI callbacks into events. ShowChatMessages replaces the
 * messages and turns ShowsPlayers off. UpdatePlayersOnline replaces the members and turns it on,
 * so ShowsPlayers tells which of the two lists is the current one.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.chat.view
{
    /// <summary>
    /// The full-screen alliance chat: the message list, the text input (a finished edit is
    /// posted), and the list of the alliance's members with the leader marked. Buttons switch back
    /// to the mini chat, to the member list and back to the messages, or open a sender's player
    /// info.
    /// </summary>
    public class ExtendedChatView : APanelScreenView
    {
        public event GenericEvent<string> EditEndEvent;
        public event GenericEvent HideButtonClickedEvent;
        public event GenericEvent ShowPlayersOnlineButtonClickedEvent;
        public event GenericEvent BackToChatButtonClickedEvent;
        public event GenericEvent<int> PlayerInfoClickedEvent;

        private readonly List<ChatMessageVO> messages = new List<ChatMessageVO>();
        private readonly List<AllianceMemberVO> players = new List<AllianceMemberVO>();

        public int OwnPlayerId { get; private set; }

        public int LeaderId { get; private set; }

        public int PlayersOnlineAmount { get; private set; }

        public bool ShowsPlayers { get; private set; }

        /// <summary>
        /// Messages and Players return the view's own lists, not copies, so they reflect every
        /// later change.
        /// </summary>
        public IList<ChatMessageVO> Messages
        {
            get { return messages; }
        }

        public IList<AllianceMemberVO> Players
        {
            get { return players; }
        }

        public void SetOwnPlayerId(int playerId)
        {
            OwnPlayerId = playerId;
        }

        public void SetLeaderId(int leaderId)
        {
            LeaderId = leaderId;
        }

        public void SetPlayersOnlineAmount(List<AllianceMemberVO> members)
        {
            // A null list counts as zero; every member passed in is counted.
            PlayersOnlineAmount = members != null ? members.Count : 0;
        }

        public void ShowChatMessages(IList<ChatMessageVO> chatMessages)
        {
            ShowsPlayers = false;
            messages.Clear();
            // chatMessages must not be null, since List.AddRange throws on null; the same holds
            // for members in UpdatePlayersOnline.
            messages.AddRange(chatMessages);
        }

        public void AddChatMessage(ChatMessageVO chatMessage)
        {
            // Appending leaves ShowsPlayers as it is, so a message received while the member list
            // shows is kept for the message list.
            messages.Add(chatMessage);
        }

        public void UpdatePlayersOnline(List<AllianceMemberVO> members)
        {
            ShowsPlayers = true;
            players.Clear();
            players.AddRange(members);
        }

        /// <summary>Empty edits are not posted.</summary>
        public void UI_OnEditEnd(string text)
        {
            // Text made only of spaces is not empty and is posted.
            if (!string.IsNullOrEmpty(text))
            {
                EditEndEvent.Fire(text);
            }
        }

        public void UI_OnHideButtonClicked()
        {
            HideButtonClickedEvent.Fire();
        }

        public void UI_OnShowPlayersOnlineButtonClicked()
        {
            ShowPlayersOnlineButtonClickedEvent.Fire();
        }

        public void UI_OnBackToChatButtonClicked()
        {
            BackToChatButtonClickedEvent.Fire();
        }

        public void UI_OnPlayerClicked(int playerId)
        {
            PlayerInfoClickedEvent.Fire(playerId);
        }
    }
}

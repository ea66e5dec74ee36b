/*
 * Runs on each alliance member-list update and shows the mini chat only if a chat was requested.
 * It clears the flag first, so later updates do nothing until another request.
 */
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.controller.signals;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class HandleAllianceMemberListUpdateCommand : Command
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public ShowMiniChatSignal ShowMiniChatSignal { private get; set; }

        public override void Execute()
        {
            if(ChatModel.ChatRequested)
            {
                ChatModel.ChatRequested = false;
                ShowMiniChatSignal.Dispatch(true);
            }
        }
    }
}

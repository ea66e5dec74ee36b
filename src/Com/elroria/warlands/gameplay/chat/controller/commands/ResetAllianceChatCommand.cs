/*
 * Empties the stored chat messages and, if the extended chat is open, dispatches the switch back
 * to the mini chat.
 */
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.controller.signals;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class ResetAllianceChatCommand : Command
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public SwitchToMiniChatSignal SwitchToMiniChatSignal { get; set; }

        public override void Execute()
        {
            ChatModel.RemoveAllChatMessages();

            //close chat just when it is shown to avoid spamming on game start
            if(ChatModel.IsExtendedChatShown)
            {
                SwitchToMiniChatSignal.Dispatch();
            }
        }
    }
}

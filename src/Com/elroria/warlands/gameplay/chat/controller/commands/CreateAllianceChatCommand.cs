/*
 * Starts opening the alliance chat when the player belongs to an alliance. It marks a chat as
 * requested, then asks for the member list; the mini chat is shown later when that list arrives.
 */
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class CreateAllianceChatCommand : Command
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public UpdateAllianceMembersSignal UpdateAllianceMembersSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        public override void Execute()
        {
            if(GameEntityModelReader.OwnAlliance != null)
            {
                // The flag is set before dispatching so HandleAllianceMemberListUpdateCommand sees
                // it when the member reply comes back.
                ChatModel.ChatRequested = true;
                UpdateAllianceMembersSignal.Dispatch();
            }
        }
    }
}

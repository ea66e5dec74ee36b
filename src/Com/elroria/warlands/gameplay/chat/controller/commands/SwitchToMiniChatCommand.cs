/*
 * Closes the extended chat panel, records it as hidden, shows the mini chat and signals dialog
 * panels to fade back in. The panel's screen identifier must match the one
 * SwitchToExtendedChatCommand opens.
 */
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class SwitchToMiniChatCommand : Command
    {
        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public FadeOutDialogPanelsSignal FadeOutDialogPanelsSignal { private get; set; }

        [Inject]
        public ShowMiniChatSignal ShowMiniChatSignal { get; set; }

        [Inject]
        public ClosePanelSignal ClosePanelSignal { get; set; }

        public override void Execute()
        {
            ClosePanelSignal.Dispatch(new ScreenIdentifier("ExtendedChatPanel", "Default"));
            ChatModel.IsExtendedChatShown = false;

            ShowMiniChatSignal.Dispatch(true);
            FadeOutDialogPanelsSignal.Dispatch(false);
        }
    }
}

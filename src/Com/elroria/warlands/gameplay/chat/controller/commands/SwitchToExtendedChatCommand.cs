/*
 * Opens the extended chat panel on the HUD layer, records it as shown in ChatModel, and signals
 * dialog panels to fade out.
 */
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class SwitchToExtendedChatCommand : Command
    {
        [Inject]
        public OpenPanelSignal OpenPanelSignal { private get; set; }

        [Inject]
        public ChatModel ChatModel { private get; set; }

        [Inject]
        public FadeOutDialogPanelsSignal FadeOutDialogPanelsSignal { private get; set; }

        public override void Execute()
        {
            ChatModel.IsExtendedChatShown = true;
            OpenPanelSignal.Dispatch(new OpenPanelVO(new ScreenIdentifier("ExtendedChatPanel", "Default"), PanelLayerEnum.HUDPanels));
            FadeOutDialogPanelsSignal.Dispatch(true);
        }
    }
}

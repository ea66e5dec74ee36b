using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    /// <summary>
    /// Shows (or takes away) the mini chat: the HUD panel "StreamPanel", whose click opens the
    /// extended chat.
    /// </summary>
    public class ShowMiniChatCommand : Command
    {
        [Inject]
        public bool Show { private get; set; }

        [Inject]
        public OpenPanelSignal OpenPanelSignal { private get; set; }

        [Inject]
        public ClosePanelSignal ClosePanelSignal { private get; set; }

        public override void Execute()
        {
            var panel = new ScreenIdentifier(PanelConstants.StreamPanel, "Default");
            if (Show)
            {
                OpenPanelSignal.Dispatch(new OpenPanelVO(panel, PanelLayerEnum.HUDPanels));
            }
            else
            {
                ClosePanelSignal.Dispatch(panel);
            }
        }
    }
}

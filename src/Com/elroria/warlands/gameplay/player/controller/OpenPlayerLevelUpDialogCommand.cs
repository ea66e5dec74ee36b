using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.player.controller
{
    /// <summary>
    /// Opens the level-up dialog when the own player has reached a new level.
    /// </summary>
    public class OpenPlayerLevelUpDialogCommand : Command
    {
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public override void Execute()
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.PlayerLevelUpDialog, "Default"), null), DialogPriority.ForceForeground);
        }
    }
}

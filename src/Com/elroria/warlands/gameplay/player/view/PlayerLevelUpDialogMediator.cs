using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.player.view
{
    /// <summary>
    /// The level-up dialog has no open or close handling of its own yet.
    /// </summary>
    public class PlayerLevelUpDialogMediator : ADialogMediator<PlayerLevelUpDialogView>
    {
        protected override void OnOpen()
        {}

        protected override void OnClose()
        {}
    }
}

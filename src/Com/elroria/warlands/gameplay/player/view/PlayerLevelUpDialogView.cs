using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.player.view
{
    /// <summary>
    /// The dialog shown when the own player reached a new level ("PlayerLevelUpDialog").
    /// </summary>
    public class PlayerLevelUpDialogView : ADialogScreenView
    {
    }
}

/*
 * When the dialog opens, it reads the level live from the own player entity rather than taking it
 * from the dialog's properties.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.player.view
{
    /// <summary>
    /// Shows the level the own player has reached.
    /// </summary>
    public class PlayerLevelUpDialogMediator : ADialogMediator<PlayerLevelUpDialogView>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        protected override void OnOpen()
        {
            View.SetLevel(GameEntityModelReader.OwnPlayer.GetLevel());
        }

        /// <summary>
        /// OnOpen adds no listeners, so closing has nothing to undo.
        /// </summary>
        protected override void OnClose()
        {}
    }
}

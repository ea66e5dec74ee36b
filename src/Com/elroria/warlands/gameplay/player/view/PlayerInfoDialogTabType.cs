/*
 * Player info dialog tabs: Castles at 0 and Heroes at 1.
 */
namespace com.elroria.warlands.gameplay.player.view

{

    public enum PlayerInfoDialogTabType

    {

        Castles,

        Heroes,

    }

}

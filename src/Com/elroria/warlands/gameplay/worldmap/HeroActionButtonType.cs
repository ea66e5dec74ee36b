/*
 * Hero action buttons: info, return to castle, cancel movement and assign units.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public enum HeroActionButtonType

    {

        Info,

        ReturnToCastle,

        CancleMovement,

        AssignUnits,

    }

}

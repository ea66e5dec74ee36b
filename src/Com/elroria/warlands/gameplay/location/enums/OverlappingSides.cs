/*
 * Which sides overlap, from None through WallX and WallY to Both, numbered 0 to 3.
 */
namespace com.elroria.warlands.gameplay.location.enums

{

    public enum OverlappingSides

    {

        None,

        WallX,

        WallY,

        Both

    }

}

/*
 * How much of a sector is filled: empty, half along one axis, or full, numbered 0 to 3.
 */
namespace com.elroria.warlands.gameplay.location.enums

{

    public enum SectorState

    {

        Empty,


        HalfHorizontal,


        HalfVertical,


        Full

    }

}

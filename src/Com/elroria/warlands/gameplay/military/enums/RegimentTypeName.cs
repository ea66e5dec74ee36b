/*
 * Regiment groupings, with the all-units entry first at 0.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum RegimentTypeName

    {

        GeneralAllUnits,

        Infantry,

        Range,

        Cavalry

    }

}

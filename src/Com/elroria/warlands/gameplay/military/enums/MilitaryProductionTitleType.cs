/*
 * Title kinds for military production: recruiting or unit boosters.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum MilitaryProductionTitleType

    {

        Recruit,

        UnitBoosters

    }

}

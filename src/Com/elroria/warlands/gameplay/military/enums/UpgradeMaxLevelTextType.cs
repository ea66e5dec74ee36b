/*
 * Max-level text variants for units and for unit boosters.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum UpgradeMaxLevelTextType

    {

            UnitMaxLevel,

            UnitBoosterMaxLevel,

    }

}

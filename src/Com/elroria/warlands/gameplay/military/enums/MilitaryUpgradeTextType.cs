/*
 * Upgrade text variants: upgrade to a level, upgrade in progress, two max-level cases and two
 * building requirements.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum MilitaryUpgradeTextType

    {

        UpdgradeToLevel,

        UpgradeInProgress,

        UnitMaxLevel,

        UnitBoosterMaxLevel,


        ArmoryRequired,

        SmithyRequired

    }

}

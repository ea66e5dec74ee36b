/*
 * Nineteen ring-menu button kinds with implicit values 0 to 18; Info is the zero default.
 */
namespace com.elroria.warlands.ringMenu
{
  public enum BuildingSelectionButtonType
  {
    Info,
    FreeSkip,
    Skip,
    MinuteSkip,
    Demolish,
    Upgrade,
    Repair,
    Cancel,
    Boost,
    Store,
    RecruitUnits,
    ProduceBooster,
    UpgradeUnits,
    UpgradeBoosters,
    HealUnits,
    AssignUnits,
    Defence,
    RepairAll,
    AllianceHelp
  }
}

/*
 * Toast icon kinds with implicit values from None = 0 up to AllianceHelp = 17.
 */
namespace com.elroria.warlands.uiSystem
  {
  public enum ToastIconType
    {
    None,
    Recruting,
    Building,
    Quest,
    FightWon,
    FightLost,
    FightOutpost,
    HeroLvlUp,
    HeroArrives,
    Alliance,
    Messages,
    Honor,
    Resource,
    DoubleRecruitment,
    Fear,
    DailyLogin,
    TimeMissions,
    AllianceHelp
}
}

/*
 * Tutorial action kinds with implicit values from None = 0. Several come as on and off pairs, such
 * as Spotlight and SpotlightOff, and each of these is a separate member.
 */
namespace com.elroria.warlands.tutorial
{
  public enum TutorialActionType
  {
    None,
    OpenDialog,
    CloseDialog,
    Spotlight,
    SpotlightOff,
    IndicatorArrow,
    IndicatorArrowOff,
    Advisor,
    AdvisorOff,
    StartQuest,
    FeatureRestriction,
    SelectBuilding,
    ChangeScene,
    OpenPanel,
    ClosePanel,
    ChangeDialogValue,
    Tracking,
    LocationCameraPosition,
    WorldCameraPosition,
    Blocker,
    FinishHiddenQuest,
    LockDialogScrolling,
    CenterCameraOnBuilding,
    PreloadUI,
    ResetFilters,
    PreloadBuildingPreviewImages
  }
}

/*
 * Tutorial event kinds numbered implicitly from None = 0. Adding a member at the end keeps the
 * existing values, but inserting one shifts every later value.
 */
namespace com.elroria.warlands.tutorial
{
  public enum TutorialEventType
  {
    None,
    QuestUpdated,
    DialogOpened,
    DialogClosed,
    AdvisorButtonClicked,
    StartTutorial,
    SceneChanged,
    PanelOpened,
    PanelClosed,
    WorldmapMoveFinished,
    WorldmapBattleFinished,
    LootBubblePoppedByClicking,
    ServerMessageSent,
    TabChanged,
    TaxesCollected,
    ChangedFaction,
    PlayerLeveledUp,
    CookieClickerTapped,
    LevelLoaded,
    SkipConstructionPressed,
    LootBubblePoppedByTimeout,
    HideExpansionArrows,
    SceneSwitchButtonClicked,
    GameDisconnected,
    GameReconnected,
    FortificationUpdated,
    /// <summary>
    /// The last member, with implicit value 26.
    /// </summary>
    AdvisorSecondButtonClicked
  }
}

/*
 * Features that can be restricted. Values are implicit from None = 0, so reordering or inserting
 * members changes the integer of each later member.
 */
namespace com.elroria.warlands.restriction {
  /// <summary>
  /// All features that can be restricted.
  /// </summary>
  public enum RestrictableFeature {
    /// <summary>
    /// Zero value, so an unset RestrictableFeature field reads as None.
    /// </summary>
    None,
    EnterWorldMap,
    RecruitSoldiers,
    ProduceTools,
    AndroidBackButton,
    Ranking,
    TaxCollection,
    ReceiveOffers,
    FakeWorldmap,
    CookieClicker,
    CookieClickerRequests,
    OpenInfoDialogs,
    PlayerControlCamera,
    Toasts,
    InteractWithBuildings,
    CancelExpansions,
    ChangeFaction,
    ExtraBuildingOptions,
    HeroOverview,
    Alliances,
    QuestbookReminder,
    OpenDialogs,
    HealSoldiers,
    ScrollToHighestTier,
    ClosePlayerRenameDialog,
    ForcePlayerRenameDialog,
    ConnectWithFacebook,
    BuyShieldOfPeace,
    TimeMissions,
    SaveAccountHint,
    DonateToAlliance
  }
}

/*
 * Twelve lock reasons with implicit values 0 to 11; SkipButton is the zero default.
 */
namespace com.elroria.warlands.network.lockSystem {
  public enum CustomLockReason {
    SkipButton,
    MessageWrite,
    AllianceInviteAccept,
    BattleInfo,
    LoadingAsset,
    Reconnect,
    MilitaryRecruit,
    OpenShopDialog,
    SwitchAccount,
    AnimatingUIOpen,
    AnimatingUIClose,
    TimeMissionsStart
  }
}

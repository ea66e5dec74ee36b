/*
 * Lowercase string values for three kingdom names, an "unknown" kingdom value and four view names,
 * all compile-time constants.
 */
namespace com.elroria.warlands.tracking.constants
{
  public static class TrackingViewChangeConstants
  {
    public const string ClassicKingdomName = "classic_kingdom";
    public const string IceKingdomName = "ice_kingdom";
    public const string SwampKingdomName = "swamp_kingdom";
    public const string KingdomUnknown = "unknown";

    public const string ViewNameWorldmap = "worldmap";
    public const string ViewNameCastle = "castle";
    /// <summary>
    /// The castle variants all start with castle followed by an underscore.
    /// </summary>
    public const string ViewNameCastleLogin = "castle_login";
    public const string ViewNameCastleOpponent = "castle_opponent";
  }
}

namespace com.elroria.warlands.network.lohmClient.constants {
  /// <summary>
  /// Contains all constants needed for the LobbyClient.
  /// </summary>
  public static class LohmClientConstants {

    /// <summary>
    /// Command number used to pick a zone; it sits just below the range of core commands.
    /// </summary>
    public const int ZoneSelectCommand = 999;

    /// <summary>
    /// Core command numbers start at this value, so numbers below it are not core commands.
    /// </summary>
    public const int FirstCoreCommand = 1000;

    /// <summary>
    /// The most connection attempts that are made in a row.
    /// </summary>
    public const int MaxConnectionAttempts = 3;

    /// <summary>
    /// 8192 * 8 = 65536 bytes.
    /// </summary>
    public const int BufferSize = 8192 * 8;
  }
}

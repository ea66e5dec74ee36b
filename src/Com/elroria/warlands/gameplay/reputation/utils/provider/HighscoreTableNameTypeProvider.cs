namespace com.elroria.warlands.gameplay.reputation.utils.provider
{
    /// <summary>
    /// Bound by ReputationConfig without ToSingleton; nothing in the build asks it for a highscore
    /// table yet, so it holds no lookups.
    /// </summary>
    public class HighscoreTableNameTypeProvider
    {
    }
}

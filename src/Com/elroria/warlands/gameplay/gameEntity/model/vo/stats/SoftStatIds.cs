namespace com.elroria.warlands.gameplay.gameEntity.model.vo.stats
{
    /// <summary>
    /// Balancing ids of the player's stats, each named with its id (as the stat reads in
    /// GetIntValue: 101100000 is the gems balance that GetCurrentGems returns).
    /// </summary>
    public enum SoftStatIds
    {
        GemsLocal_id101100000 = 101100000
    }
}

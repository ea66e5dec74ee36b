namespace com.elroria.warlands.gameplay.player.model
{
    /// <summary>
    /// The own player's honor rank within its faction, as the last faction ranking reply gave it.
    /// </summary>
    public class PlayerHonorModel
    {
        public int FactionRank { get; set; }
    }
}

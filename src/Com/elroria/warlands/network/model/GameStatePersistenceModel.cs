using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.network.model
{
    /// <summary>
    /// Game state kept across reconnects: the kingdom the player was in, if any.
    /// </summary>
    public class GameStatePersistenceModel
    {
        public KingdomType? CurrentKingdom { get; set; }
    }
}

using Gen.Com.Elroria.Warlands.Base.Entity.Impl;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// The alliance entity of the entity tree, between a faction and its players. MyRank is the
    /// own player's rank in it (the alliance tabs offer the leader's and officers' buttons by it).
    /// </summary>
    public class AllianceEntity : AGameEntity
    {
        public AllianceEntity(GameEntityToken gameEntityToken) : base(gameEntityToken) { }

        /// <summary>
        /// The own player's rank in this alliance; the default (0) is a member who is not the leader.
        /// </summary>
        public DataAllianceRankNetwork.DataAllianceRankType MyRank { get; set; }
    }
}

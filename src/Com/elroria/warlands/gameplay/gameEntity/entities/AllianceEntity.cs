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

        public DataAllianceRankNetwork.DataAllianceRankType MyRank { get; set; }
    }
}

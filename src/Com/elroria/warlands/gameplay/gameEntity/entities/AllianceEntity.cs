namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// The alliance entity of the entity tree, between a faction and its players.
    /// </summary>
    public class AllianceEntity : AGameEntity
    {
        public AllianceEntity(GameEntityToken gameEntityToken) : base(gameEntityToken) { }
    }
}

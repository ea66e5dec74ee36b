namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// The faction entity of the entity tree; it adds nothing to AGameEntity.
    /// </summary>
    public class FactionEntity : AGameEntity
    {
        public FactionEntity(GameEntityToken gameEntityToken) : base(gameEntityToken) { }
    }
}

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// The events entity of the entity tree; it adds nothing to AGameEntity.
    /// </summary>
    public class EventsEntity : AGameEntity
    {
        public EventsEntity(GameEntityToken gameEntityToken) : base(gameEntityToken) { }
    }
}

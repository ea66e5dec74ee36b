namespace com.elroria.warlands.gameplay.gameEntity.entities.vos
{
    /// <summary>
    /// What the entity factory needs to make an entity: its token, its parent's token and whether
    /// it belongs to the local player.
    /// </summary>
    public class GameEntityCreationVO
    {
        public GameEntityToken Token { get; set; }
        public GameEntityToken ParentToken { get; set; }
        public bool IsOwnEntity { get; set; }
    }
}

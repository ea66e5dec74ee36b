namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// One button that the world map ring menu shows, with the travel time text under it (null for
    /// none).
    /// </summary>
    public class WorldMapRingMenuButtonVO
    {
        public WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public WorldMapRingMenuButtonType ButtonType { get; private set; }

        public string TimerText { get; set; }
    }
}

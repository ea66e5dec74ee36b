using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Whether a world map object's status puts it out on the world map: standing, moving,
    /// fighting, fleeing, at a castle, stationed or on an outpost; not at home in its castle and
    /// not in the cave.
    /// </summary>
    public static class WorldMapObjectStatusExtensions
    {
        public static bool IsOnWorldmap(this DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType status)
        {
            return status != DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE
                && status != DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_CAVE;
        }
    }
}

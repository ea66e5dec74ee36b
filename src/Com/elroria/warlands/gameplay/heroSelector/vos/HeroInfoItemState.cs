using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.heroSelector.vos
{
    /// <summary>
    /// The states of a hero in the hero lists, as world map states: a hero is available when it
    /// is at home in its castle.
    /// </summary>
    public static class HeroInfoItemState
    {
        public const DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType AVAILABLE = DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE;
    }
}

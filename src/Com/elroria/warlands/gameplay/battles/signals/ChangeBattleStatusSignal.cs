using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles.signals
{
    /// <summary>
    /// Carries a battle id and the world map status its battle object should change to.
    /// </summary>
    public class ChangeBattleStatusSignal : Signal<int, DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType>
    {
    }
}

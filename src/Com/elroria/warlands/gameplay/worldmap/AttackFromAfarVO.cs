using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// An attack ordered from the ring menu on a target more than one tile away from the attacking
    /// hero: the hero, the target's type and id, and the target's position as the server counts
    /// it.
    /// </summary>
    public class AttackFromAfarVO
    {
        public int HeroId { get; set; }

        public DataEntityTypeNetwork.DataEntityTypeType TargetType { get; set; }

        public int TargetId { get; set; }

        public DataHexPointNetwork TargetServerPosition { get; set; }
    }
}

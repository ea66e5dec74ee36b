using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// One side's participant in a battle (hero, castle, outpost or npc) as the battle dialogs
    /// show it.
    /// </summary>
    public class BattleParticipantVO
    {
        public int EntityId { get; set; }

        public DataEntityTypeNetwork.DataEntityTypeType EntityType { get; set; }

        public string Name { get; set; }

        public int PlayerId { get; set; }

        public string PlayerName { get; set; }

        public int AllianceId { get; set; }

        public string AllianceName { get; set; }

        public int Level { get; set; }

        public int SkinId { get; set; }

        public int Honor { get; set; }

        public bool IsOwn { get; set; }

        public int BattleStrength { get; set; }

        public int Loot { get; set; }

        public int TotalLoot { get; set; }

        public List<bool> ToolSettings { get; set; }
    }
}

using com.elroria.warlands.messages.vo;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// An outpost mail (abandoned, plundered or lost): the outpost's resource, tier and place, how
    /// long it was held, what it produced, the final loot and the enemy's name (see
    /// OutpostMessageConstants for the keys of the mail's data).
    /// </summary>
    public class OutpostMessageVO : MessageVO
    {
        public OutpostMessageType MessageType { get; set; }

        public int FinalLoot { get; set; }

        public int Production { get; set; }

        /// <summary>
        /// Seconds the outpost was held.
        /// </summary>
        public int Time { get; set; }

        public int ResourceXMLID { get; set; }

        public int PositionMapID { get; set; }

        public IntVector2 GamePosition { get; set; }

        public int Tier { get; set; }

        public string EnemyName { get; set; }
    }
}

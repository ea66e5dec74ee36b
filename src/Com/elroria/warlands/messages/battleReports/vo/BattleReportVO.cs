using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.messages.battleReports.enums;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// A battle report mail. The header fills the reader's side, the result and the main names;
    /// the body, fetched later, fills the two teams (attacker at index 0, defender at index 1),
    /// the loot and the battle's place, terrain and time.
    /// </summary>
    public class BattleReportVO : MessageVO
    {
        public BattleReportVO(int mailId, string header, bool isRead)
        {
            MailId = mailId;
            Header = header;
            IsRead = isRead;
        }

        public int KingdomID { get; set; }

        public KingdomType KingdomType { get; set; }

        public bool IsAttacker { get; set; }

        public bool IsSupporter { get; set; }

        public bool IsWinner { get; set; }

        public bool IsNpcInvolved { get; set; }

        public BattleReportBattleType BattleType { get; set; }

        public string MainAttackerName { get; set; }

        public string MainDefenderName { get; set; }

        public BattleReportTeamVO[] Teams { get; set; }

        public BattleReportTeamVO AttackingTeam
        {
            get { return Teams != null && Teams.Length > 0 ? Teams[0] : null; }
        }

        public BattleReportTeamVO DefendingTeam
        {
            get { return Teams != null && Teams.Length > 1 ? Teams[1] : null; }
        }

        public List<BattleReportPlayerVO> AttackingPlayers
        {
            get { return AttackingTeam != null ? AttackingTeam.Players : null; }
        }

        public List<BattleReportPlayerVO> DefendingPlayers
        {
            get { return DefendingTeam != null ? DefendingTeam.Players : null; }
        }

        /// <summary>
        /// Looted amounts by resource xml id.
        /// </summary>
        public Dictionary<int, int> Loot { get; set; }

        public IntVector2 WorldmapCoordinate { get; set; }

        /// <summary>
        /// How long ago the battle took place.
        /// </summary>
        public TimeSpan BattleTime { get; set; }

        public int TerrainTypeXmlID { get; set; }

        public TerrainType TerrainType { get; set; }

        public BattleReportTerrainEffectVO AttackTerrainEffectInfo { get; set; }

        public BattleReportTerrainEffectVO DefenseTerrainEffectInfo { get; set; }

        public void SetSenderInfo(int senderId, string senderName)
        {
            SenderId = senderId;
            SenderName = senderName;
        }
    }
}

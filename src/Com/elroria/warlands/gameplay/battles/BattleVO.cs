/*
 * Holds one battle's state as BattleVOFactory.UpdateBattle fills it, and answers two questions
 * over its participants: whether the own player takes part anywhere, and which entities take part.
 * Both queries skip a missing main attacker, a missing main defender or null supporter lists
 * instead of failing. Several counters and limits are plain copies of server values set by the
 * factory.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// One battle on the world map: where it is, who fights on each side with their supporters,
    /// the global battle strengths and unit fractions, and when it ends (client clock seconds).
    /// </summary>
    public class BattleVO
    {
        public int BattleId { get; set; }

        public BattleType BattleType { get; set; }

        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// The factory casts the position's map id straight to KingdomType.
        /// </summary>
        public KingdomType KindgomType { get; set; }

        public DataEntityTypeNetwork.DataEntityTypeType DefenderType { get; set; }

        public bool IsDestruction { get; set; }

        public bool IsLocatedOnOutpost { get; set; }

        public bool CanSupportAttacker { get; set; }

        /// <summary>
        /// The factory sets this to the startup clock at update time plus TimeInSeconds: an update
        /// at 1200 with 90 seconds left gives 1290.
        /// </summary>
        public int EndingTimestamp { get; set; }

        /// <summary>
        /// The remaining seconds as last received; nothing here counts them down.
        /// </summary>
        public int TimeInSeconds { get; set; }

        public BattleParticipantVO MainAttacker { get; set; }

        public BattleParticipantVO MainDefender { get; set; }

        public List<BattleParticipantVO> AttackSupporters { get; set; }

        public List<BattleParticipantVO> DefenderSupporters { get; set; }

        public int SupportAttackerCount { get; set; }

        public int SupportDefenderCount { get; set; }

        public int SupportAttackerLimit { get; set; }

        public int SupportDefenderLimit { get; set; }

        /// <summary>
        /// The factory fills this and SupportAttackerLimit from the same server limit, so the two
        /// stay equal after each update.
        /// </summary>
        public int MaxAttSupporters { get; set; }

        public int MaxDefSupporters { get; set; }

        public int GlobalBattleStrengthAttacker { get; set; }

        public int GlobalBattleStrengthDefender { get; set; }

        public double AttackInfantryFraction { get; set; }

        public double AttackRangeFraction { get; set; }

        public double AttackCavalryFraction { get; set; }

        public double DefenseInfantryFraction { get; set; }

        public double DefenseRangeFraction { get; set; }

        public double DefenseCavalryFraction { get; set; }

        /// <summary>
        /// True when the own player leads either side or supports one of them.
        /// </summary>
        public bool IsOwnPlayerInvolved
        {
            get
            {
                // Either main participant being own settles it, and the supporter lists are
                // scanned only when neither is.
                if ((MainAttacker != null && MainAttacker.IsOwn) || (MainDefender != null && MainDefender.IsOwn))
                {
                    return true;
                }
                return ContainsOwn(AttackSupporters) || ContainsOwn(DefenderSupporters);
            }
        }

        /// <summary>
        /// Entity ids of the main attacker, the main defender and all supporters of both sides.
        /// </summary>
        public List<int> GetAllParticipantsIds()
        {
            // The order is main attacker, main defender, then attack supporters and defence
            // supporters. With no main defender and two attack supporters, the result is three
            // ids.
            List<int> ids = new List<int>();
            if (MainAttacker != null)
            {
                ids.Add(MainAttacker.EntityId);
            }
            if (MainDefender != null)
            {
                ids.Add(MainDefender.EntityId);
            }
            AddIds(ids, AttackSupporters);
            AddIds(ids, DefenderSupporters);
            return ids;
        }

        private static bool ContainsOwn(List<BattleParticipantVO> participants)
        {
            // A null list counts as having no own participant.
            return participants != null && participants.Exists(p => p.IsOwn);
        }

        private static void AddIds(List<int> ids, List<BattleParticipantVO> participants)
        {
            // A null list adds nothing, so a battle without supporter data still yields its main
            // participants' ids.
            if (participants == null)
            {
                return;
            }
            for (int i = 0; i < participants.Count; i++)
            {
                ids.Add(participants[i].EntityId);
            }
        }
    }
}

using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.vo;

namespace com.elroria.warlands.gameplay.alliance.model
{
    /// <summary>
    /// The alliances the client knows, by alliance id, with their members.
    /// </summary>
    public class AlliancesModel
    {
        private readonly Dictionary<int, AllianceVO> alliances = new Dictionary<int, AllianceVO>();

        /// <summary>
        /// Seconds that a resource transport to an alliance member takes.
        /// </summary>
        public float ResourcesSendingTime { get; set; }

        /// <summary>
        /// Adds the alliance, or replaces the one with its id.
        /// </summary>
        public void SetAlliance(AllianceVO alliance)
        {
            alliances[alliance.AllianceID] = alliance;
        }

        public bool HasAlliance(int allianceId)
        {
            return alliances.ContainsKey(allianceId);
        }

        public bool TryGetAlliance(int allianceId, out AllianceVO alliance)
        {
            return alliances.TryGetValue(allianceId, out alliance);
        }

        /// <summary>
        /// Null when the alliance is not known.
        /// </summary>
        public AllianceVO GetAlliance(int allianceId)
        {
            AllianceVO alliance;
            alliances.TryGetValue(allianceId, out alliance);
            return alliance;
        }

        /// <summary>
        /// Null when the alliance or the member is not known.
        /// </summary>
        public AllianceMemberVO GetMember(int allianceId, int memberId)
        {
            AllianceVO alliance = GetAlliance(allianceId);
            if (alliance == null)
            {
                return null;
            }
            return alliance.Members.Find(member => member.ID == memberId);
        }
    }
}

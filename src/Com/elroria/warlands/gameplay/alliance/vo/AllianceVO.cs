using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.signals;

namespace com.elroria.warlands.gameplay.alliance.vo
{
    /// <summary>
    /// An alliance as known to the client: its profile, its leader and its members. The member list
    /// is reloaded by LoadAllianceMemberListSignal in the mode kept in MemberListLoadMode.
    /// </summary>
    public class AllianceVO
    {
        public int AllianceID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsOpen { get; set; }

        public int Honor { get; set; }

        public AllianceMemberVO AllianceLeader { get; set; }

        public List<AllianceMemberVO> Members = new List<AllianceMemberVO>();

        public MemberListLoadMode MemberListLoadMode { get; set; }
    }
}

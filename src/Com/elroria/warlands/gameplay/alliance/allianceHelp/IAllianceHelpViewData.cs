/*
 * Internal contract for one alliance help entry: help, member, area, XML and alliance ids, a
 * maximum capacity and the ids of helping members.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    interface IAllianceHelpViewData
    {
        int HelpId { get; set; }
        int MemberId { get; set; }
        int AreaId { get; set; }
        int XmlId { get; set; }
        int AllianceId { get; set; }
        int MaxCapacity { get; set; }
        List<int> HelpingMembers { get; set; }
    }
}

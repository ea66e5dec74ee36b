using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// One alliance help request: a member asks the alliance to speed up the construction of the
    /// item XmlId in an area; up to MaxCapacity members can help. IsMine marks the own player's
    /// requests, HelpAllowed whether the own player has not helped yet. KingdomType is known only
    /// for the own requests (Limbo otherwise).
    /// </summary>
    public class AllianceHelpVO : IAllianceHelpViewData
    {
        public int HelpId { get; set; }

        public int MemberId { get; set; }

        public AllianceMemberVO MemberVO { get; set; }

        public int AllianceId { get; set; }

        public int AreaId { get; set; }

        public int XmlId { get; set; }

        public ItemXmlNodeVO ItemXml { get; set; }

        public int MaxCapacity { get; set; }

        public List<int> HelpingMembers { get; set; }

        public bool IsMine { get; set; }

        public bool HelpAllowed { get; set; }

        public KingdomType KingdomType { get; set; }
    }
}

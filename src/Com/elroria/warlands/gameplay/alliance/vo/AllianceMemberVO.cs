using Gen.Com.Elroria.Warlands.Base.Entity.Impl;

namespace com.elroria.warlands.gameplay.alliance.vo
{
    /// <summary>
    /// One member of an alliance: the player, the member's rank and what the player donated (this
    /// week and in total, resources and gems).
    /// </summary>
    public class AllianceMemberVO
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public DataAllianceRankNetwork.DataAllianceRankType Rank { get; set; }

        public int WeeklyResourceDonation { get; set; }

        public int WeeklyGemsDonation { get; set; }

        public int TotalResourceDonation { get; set; }

        public int TotalGemsDonation { get; set; }
    }
}

namespace com.elroria.warlands.gameplay.alliance.vo
{
    /// <summary>
    /// One member of an alliance: the player and what the player donated (this week and
    /// in total, resources and gems).
    /// </summary>
    public class AllianceMemberVO
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int WeeklyResourceDonation { get; set; }

        public int WeeklyGemsDonation { get; set; }

        public int TotalResourceDonation { get; set; }

        public int TotalGemsDonation { get; set; }
    }
}

namespace com.elroria.warlands.gameplay.reputation.vos
{
    /// <summary>
    /// The soldier unit that a reputation level unlocks: its regiment type and tier.
    /// </summary>
    public class UnlockedRewardItemVO
    {
        public int Tier { get; set; }

        public string RegimentType { get; set; }
    }
}

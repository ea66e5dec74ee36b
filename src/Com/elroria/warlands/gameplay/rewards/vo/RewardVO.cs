/*
 * Holds one reward's item id, amount and recipient. The recipient defaults to "player", and
 * SetupReward compares it against "alliance".
 */
namespace com.elroria.warlands.gameplay.rewards.vo
{
    public class RewardVO : IRewardVO
    {
        public RewardVO (int xmlID, int amount, string rewardedTo = "player")
        {
            XmlId = xmlID;
            Amount = amount;
            RewardedTo = rewardedTo;
        }

        public int Amount { get; set; }

        public int XmlId { get; set; }

        public string RewardedTo {get; set;}
    }
}

/*
 * Holds the string names of the three places a reward can be sent to.
 */
namespace com.elroria.warlands.gameplay.rewards
{
    public class RewardDestinationConstants
    {
        public const string Player = "player";
        public const string Alliance = "alliance";
        public const string Area = "area";
    }
}

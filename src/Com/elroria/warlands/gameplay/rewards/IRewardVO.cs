/*
 * Reward entry exposing an item XML ID, an amount and a recipient string.
 */
namespace com.elroria.warlands.gameplay.rewards

{

    public interface IRewardVO

    {

        int XmlId { get; }

        int Amount { get; }

        string RewardedTo { get; }

    }

}

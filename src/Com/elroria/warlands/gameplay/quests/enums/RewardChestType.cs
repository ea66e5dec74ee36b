/*
 * Reward chest states: claimable, short of activity points, or next chest tomorrow.
 */
namespace com.elroria.warlands.gameplay.quests.enums

{

    public enum RewardChestType

    {

        ClaimReward,

        NotEnoughActivityPoints,

        NextChestTomorrow,

    }

}

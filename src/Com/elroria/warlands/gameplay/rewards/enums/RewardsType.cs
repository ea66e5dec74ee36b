/*
 * Reward kinds with lower-case names; timeMissions is the only member, with value 0.
 */
namespace com.elroria.warlands.gameplay.rewards.enums

{

    public enum RewardsType

    {

        timeMissions,

    }

}

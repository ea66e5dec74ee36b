/*
 * Reputation level provider. It exposes a property ID, the reputation required for the current and
 * next level, a factory for level item lists, and a level lookup from a reputation amount.
 */
using System.Collections.Generic;

using com.elroria.warlands.gameplay.reputation.vos;

using com.elroria.warlands.gameplay.reputation.enums;



namespace com.elroria.warlands.gameplay.reputation.utils.provider

{

    public interface IReputationLevelItemVOProvider

    {

        int ReputationPropertyId { get; }



        int GetRequiredReputationOfCurrentLevel();

        int GetRequiredReputationOfNextLevel();


        IList<ReputationLevelItemVO> CreateReputationLevelItemVOs();

        int GetLevelByReputation (int reputationAmount);

    }

}

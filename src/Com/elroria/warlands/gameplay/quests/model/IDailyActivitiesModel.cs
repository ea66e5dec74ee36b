/*
 * Daily activity state: the collected reward steps, the reward set and component IDs, adding a
 * step, and reading the last collected step.
 */
using System.Collections.Generic;



namespace com.elroria.warlands.gameplay.quests.model

{

    public interface IDailyActivitiesModel

    {

        List<int> CollectedSteps { get; set; }

        int RewardSetId { get; set; }

        int ComponentId { get; set; }


        void AddCollectedStep(int rewardStep);


        int GetLastCollectedRewardStep();

    }

}

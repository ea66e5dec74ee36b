/*
 * Holds daily activity reward progress: collected reward steps, reward set id and component id.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.quests.model {
    public class DailyActivitiesModel : IDailyActivitiesModel {
        public List<int> CollectedSteps { get; set; }

        public int RewardSetId { get; set; }

        public int ComponentId { get; set; }

        /// <summary>
        /// Duplicates are kept; they do not change the largest step.
        /// </summary>
        public void AddCollectedStep(int rewardStep) {
            CollectedSteps.Add(rewardStep);
        }

        /// <summary>
        /// Largest collected step, or 0 when none; steps 2, 5, 3 give 5.
        /// </summary>
        public int GetLastCollectedRewardStep() {
            int maxStep = 0;

            for (int i = 0; i < CollectedSteps.Count; i++) {
                int step = CollectedSteps[i];

                if (step > maxStep) {
                    maxStep = step;
                }
            }

            return maxStep;
        }
    }
}

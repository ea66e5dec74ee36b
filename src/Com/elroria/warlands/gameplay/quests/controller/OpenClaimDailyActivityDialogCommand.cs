/*
 * Works out the step to claim from the daily activities model, keeps only the balancing reward
 * set's entries for that step, and turns each into a generic reward node for the claim dialog. The
 * dialog still opens when the reward set is missing or no entry matches the step; it then gets an
 * empty reward list.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.quests.controller {
    /// <summary>
    /// Opens the daily activity claim dialog with the rewards of the next step to claim (the one
    /// after the last collected step) from the day's reward set.
    /// </summary>
    public class OpenClaimDailyActivityDialogCommand : Command {
        [Inject]
        public IDailyActivitiesModel DailyActivitiesModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public override void Execute() {
            // If the last collected step is 2, only entries whose RewardStep is 3 are gathered
            // below.
            int nextStep = DailyActivitiesModel.GetLastCollectedRewardStep() + 1;
            var rewards = new List<RewardXmlNodeVO>();
            var rewardSet = BalancingXmlModel.GetItemVO<DailyActivitiesRewardSetXmlNodeVo>(DailyActivitiesModel.RewardSetId);
            if (rewardSet != null) {
                foreach (DailyActivitiesRewardXmlNodeVo reward in rewardSet.Rewards) {
                    if (reward.RewardStep == nextStep) {
                        // Each matching entry is kept with its id and amount and marked as going
                        // to the player, so a step with several entries shows all of them.
                        rewards.Add(new RewardXmlNodeVO { XmlID = reward.XmlId, Amount = reward.Amount, RewardedTo = "player" });
                    }
                }
            }

            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.ClaimRewardDialog, "Default"), new ClaimRewardDialogVO { Rewards = rewards }), DialogPriority.ForceForeground);
        }
    }
}

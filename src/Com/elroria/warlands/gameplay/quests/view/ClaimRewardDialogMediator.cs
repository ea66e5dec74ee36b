/*
 * Mediates the daily activity reward dialog: it fills the view with the reward list and, on
 * collect, closes the dialog and asks the server for the reward step after the last collected one.
 */
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest.Daily;

namespace  com.elroria.warlands.gameplay.quests.view
{
    public class ClaimRewardDialogMediator : ADialogMediator<ClaimRewardDialogView, ClaimRewardDialogVO>
    {
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        [Inject]
        public IDailyActivitiesModel DailyActivitiesModel { get; set; }

        [Inject]
        public GenericRewardFactory GenericRewardFactory { private get; set; }

        protected override void OnOpen()
        {
            // Subscribed on open and removed on close, so a reused view does not stack handlers.
            View.CollectClickedEvent += OnCollectClickedEvent;
        }
        
        protected override void OnClose()
        {
            View.CollectClickedEvent -= OnCollectClickedEvent;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            View.AddItems(CurrentProperties.Rewards, GenericRewardFactory);
        }

        private void OnCollectClickedEvent()
        {
            // The dialog is closed before the request is sent, using the fixed identifier
            // ClaimRewardDialog with Default.
            CloseDialogSignal.Dispatch(new ScreenIdentifier("ClaimRewardDialog", "Default"));

            // The next step is the highest collected step plus one: collected steps 1 and 3
            // request step 4, and none collected requests step 1.
            int nextStep = DailyActivitiesModel.GetLastCollectedRewardStep() + 1;

            var request = new RequestClaimDailyActivityRewardNetwork() {
                RewardsStep = nextStep
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ClaimDailyActivityReward, request, 
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}

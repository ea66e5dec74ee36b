/*
 * Connects the reward dialog view to its properties. Each properties update is passed to the view
 * together with the factory, and Collect clicks are subscribed in OnOpen and unsubscribed in
 * OnClose. On collect, the optional CollectClicked callback runs first, then the dialog asks to be
 * closed.
 */
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.rewards.view
{
    public class RewardDialogMediator : ADialogMediator<RewardDialogView, RewardDialogPropertiesVO>
    {
        [Inject]
        public GenericRewardFactory GenericRewardFactory { get; set; }

        protected override void OnClose()
        {
            View.CollectClickedEvent -= this.OnRewardsCollected;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            View.SetData(GenericRewardFactory, CurrentProperties.RewardsType, CurrentProperties.LocalizeIdForSubtitle, CurrentProperties.Rewards);
        }

        protected override  void OnOpen()
        {
            View.CollectClickedEvent += this.OnRewardsCollected;
        }

        private void OnRewardsCollected()
        {
            if (CurrentProperties.CollectClicked != null)
            {
                CurrentProperties.CollectClicked();
            }
            // Closes the dialog by its screen identifier, after the caller's callback has already
            // run.
            CloseDialogSignal.Dispatch(new ScreenIdentifier("RewardDialog", "Default"));
        }
    }
}

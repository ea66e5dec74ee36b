/*
 * Ties the activity chest dialog to the event stream provider. Opening subscribes to the special
 * event update signal and to the view's collect event, then draws the chest once, because no
 * update may arrive while the dialog is open. Closing removes the same two subscriptions. Both the
 * chest that is drawn and the chest that is requested are read from the provider at that moment,
 * so each one follows the latest update.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Event;

namespace com.elroria.warlands.specialEventSystem.View
{
    /// <summary>
    /// Shows the activity chest that the event stream holds, and follows its updates while open;
    /// the collect button asks the game server for that chest (its reply gives the rewards and
    /// names the next chest).
    /// </summary>
    public class ActivityChestCollectDialogMediator : ADialogMediator<ActivityChestCollectDialogView>
    {
        [Inject]
        public EventStreamProvider EventStreamProvider { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        protected override void OnOpen()
        {
            // Subscribed before the first ShowChest, so any later update redraws the chest while
            // the dialog stays open.
            UpdatedSpecialEventsSignal.AddListener(ShowChest);
            View.CollectClicked += OnCollectClicked;
            ShowChest();
        }

        protected override void OnClose()
        {
            UpdatedSpecialEventsSignal.RemoveListener(ShowChest);
            View.CollectClicked -= OnCollectClicked;
        }

        private void OnCollectClicked()
        {
            // The chest id is read when the button is clicked, not kept from the last redraw, so
            // the request names the chest the provider holds now.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.CollectActivityChest,
                new RequestCollectActivityChestNetwork { ActivityChestXmlId = EventStreamProvider.ActivityChestXmlId }, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        private void ShowChest()
        {
            // Each redraw looks up the chest's balancing node by its id, and passes the end time
            // stamp through unchanged for the view's countdown.
            View.SetChest(BalancingXmlModel.GetItemVO<ActivityChestXmlNodeVo>(EventStreamProvider.ActivityChestXmlId),
                EventStreamProvider.ActivityChestEndTimeStamp);
        }
    }
}

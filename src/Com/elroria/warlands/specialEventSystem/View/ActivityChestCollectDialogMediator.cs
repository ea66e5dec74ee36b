using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.specialEventSystem.View
{
    /// <summary>
    /// Shows the activity chest that the event stream holds, and follows its updates while open.
    /// </summary>
    public class ActivityChestCollectDialogMediator : ADialogMediator<ActivityChestCollectDialogView>
    {
        [Inject]
        public EventStreamProvider EventStreamProvider { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        protected override void OnOpen()
        {
            UpdatedSpecialEventsSignal.AddListener(ShowChest);
            ShowChest();
        }

        protected override void OnClose()
        {
            UpdatedSpecialEventsSignal.RemoveListener(ShowChest);
        }

        private void ShowChest()
        {
            View.SetChest(BalancingXmlModel.GetItemVO<ActivityChestXmlNodeVo>(EventStreamProvider.ActivityChestXmlId),
                EventStreamProvider.ActivityChestEndTimeStamp);
        }
    }
}

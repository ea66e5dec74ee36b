/*
 * Rebuilds the whole list on every update. The view is cleared, then filled in a fixed order:
 * valid events for the player's level, then the activity chest if the provider has one, then valid
 * private offers that have a current UI entry. UpdateListItems is called once, after all items are
 * added. Setups come from the global special event configuration: by server type for events, the
 * dedicated activity chest setup for the chest, and by game object name for offers. A tap only
 * forwards the entry's event name through EventStreamOpenEventSignal.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.specialEventSystem.View
{
    /// <summary>
    /// Fills the event stream with the running special events that have a setup, the activity
    /// chest and the player's valid private offers, rebuilds it whenever the events change, and
    /// opens an entry's event when it is tapped.
    /// </summary>
    public class EventStreamDialogMediator : ADialogMediator<EventStreamDialogView>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public EventStreamProvider EventStreamProvider { private get; set; }

        [Inject]
        public PrivateOfferModel PrivateOfferModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        [Inject]
        public EventStreamOpenEventSignal EventStreamOpenEventSignal { private get; set; }

        protected override void OnOpen()
        {
            View.EventButtonClicked += OnEventButtonClicked;
            // Subscribed before the first fill, so a later change rebuilds the list while the
            // dialog is open; OnClose removes this same delegate.
            UpdatedSpecialEventsSignal.AddListener(UpdateItems);
            UpdateItems();
        }

        protected override void OnClose()
        {
            View.EventButtonClicked -= OnEventButtonClicked;
            UpdatedSpecialEventsSignal.RemoveListener(UpdateItems);
        }

        private void UpdateItems()
        {
            var config = GameConfigurations.Instance.SpecialEventConfiguration;
            // Read once per rebuild; the same level filters both the events and the offers.
            int playerLevel = GameEntityModel.OwnPlayer.GetLevel();

            // Clearing first keeps a rebuild from adding entries a second time.
            View.ClearListItems();

            foreach (SpecialEventVO specialEvent in SpecialEventModel.GetValidEvents(playerLevel))
            {
                // The points flag comes from the event's type, the same check the start response
                // uses to build a points event.
                View.AddEventItem(specialEvent, config.GetEventSetupByServerType(specialEvent.SpecialEventType),
                    PointsEventVO.IsPointsEvent(specialEvent.SpecialEventType));
            }

            if (EventStreamProvider.HasActivityChest)
            {
                // The chest's node and end time stamp come from the provider, as in the collect
                // dialog.
                View.AddActivityChestItem(BalancingXmlModel.GetItemVO<ActivityChestXmlNodeVo>(EventStreamProvider.ActivityChestXmlId),
                    EventStreamProvider.ActivityChestEndTimeStamp, config.ActivityChestSetup);
            }

            foreach (PrivateOfferVO offer in PrivateOfferModel.GetValidOffers(GameEntityModel, playerLevel))
            {
                // Offers without a current UI entry are skipped, because their setup is looked up
                // by that entry's game object name.
                if (offer.CurrentUIVO != null)
                {
                    View.AddOfferItem(offer, config.GetEventSetupByEventName(offer.CurrentUIVO.GameObjectName));
                }
            }

            View.UpdateListItems();
        }

        private void OnEventButtonClicked(string eventName)
        {
            EventStreamOpenEventSignal.Dispatch(eventName);
        }
    }
}

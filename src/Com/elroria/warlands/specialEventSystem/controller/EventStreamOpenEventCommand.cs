/*
 * Runs when an event stream entry is opened, and picks a dialog by comparing the injected event
 * name with EventStreamType names. The resource trader, dragon hunter, points events, time
 * challenge offer, activity chest and time missions each open their own screen, always with
 * ForceForeground priority. A name that matches none of these opens nothing.
 */
using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.enums;
using com.elroria.warlands.gameplay.specialEvents;
using com.elroria.warlands.specialEventSystem.signal;

namespace com.elroria.warlands.specialEventSystem.controller
{
    public class EventStreamOpenEventCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        /// <summary>
        /// Supplied by the signal that triggers this command.
        /// </summary>
        [Inject]
        public string EventName { private get; set; }

        [Inject]
        public PrivateOfferStateChangedSignal PrivateOfferStateChangedSignal { private get; set; }

        [Inject]
        public PrivateOfferModel PrivateOfferModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }


		[Inject]
		public SpecialEventModel SpecialEventModel { get; set; }

        /// <summary>
        /// Every dialog this command opens is pushed to the foreground.
        /// </summary>
        private DialogPriority DialogPriority { get { return DialogPriority.ForceForeground; } }

        public override void Execute()
        {
            if (EventName == EventStreamType.ResourceTrader)
            {
                ResourceTraderDialogScreenProperties properties = new ResourceTraderDialogScreenProperties(GameEntityModel.CurrentKingdomType);
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ResourceTrader"), properties), DialogPriority);
            }
            else if (EventName == EventStreamType.DragonHunter)
            {
				// Looks up the dragon hunter event in the model by server type; if no event is
				// stored, no dialog opens.
				var specialEventVO = SpecialEventModel[DataSpecialEventType.DRAGON_HUNTER_EVENT];
				if (specialEventVO != null) {
					MonsterHunterDialogScreenProperties properties = MonsterHunterDialogScreenProperties.CreateFromSpecialEventVO (specialEventVO);
					OpenDialogSignal.Dispatch (new OpenDialogVO (new ScreenIdentifier ("MonsterHunterDialog"), properties), DialogPriority);
				}
            }
            else if (EventName == EventStreamType.PointsEventDaily || EventName == EventStreamType.PointsEventWeekly || EventName == EventStreamType.PointsEventMonthly
                        || EventName == EventStreamType.AlliancePointsEventDaily || EventName == EventStreamType.AlliancePointsEventWeekly || EventName == EventStreamType.AlliancePointsEventMonthly)
            {
                // Unlike the view controller, which builds the properties from the server type,
                // this builds the same dialog's properties from the event stream name.
                PointsEventDialogPropertiesVO properties = PointsEventDialogPropertiesVO.CreateFromEventName(EventName);
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("PointsEventDialog"), properties), DialogPriority);
            }
            else if (EventName == EventStreamType.TimeChallenge)
            {
                // The offer may have expired before the tap, so no dialog opens when it is
                // missing.
                var offerVO = PrivateOfferModel.GetValidOffer(GameEntityModel, GameEntityModel.OwnPlayer.GetLevel(), EventName);
                // The screen to open is taken from the offer's current UI data, and the offer
                // itself is passed to the dialog as its properties.
                if (offerVO != null)
                    OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(offerVO.CurrentUIVO.GameObjectName), offerVO), DialogPriority);
            }
			else if (EventName == EventStreamType.AcitvityChest)
			{
				// No properties are passed; the dialog has to get its state elsewhere.
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("CollectActivityChestDialog"), null), DialogPriority);
			}
            else if (EventName == EventStreamType.TimeMissions)
            {
                // Opens the same screen, with no properties, as tapping the time missions camp
                // does in the view controller.
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("TimeMissionDialog"), null), DialogPriority);
            }
        }
    }
}

using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event;

namespace com.elroria.warlands.specialEventSystem.controller.response
{
    /// <summary>
    /// The game server names the activity chest that is open now and the seconds until it can be
    /// collected; the event stream shows it from then on.
    /// </summary>
    public class ActivityChestUpdateResponseCommand : AGameServerMessageCommand<ResponseActivityChestUpdateNetwork>
    {
        [Inject]
        public EventStreamProvider EventStreamProvider { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        public override void HandleResponse()
        {
            EventStreamProvider.SetActivityChest(MessageObject.ActivityChestXmlId, MessageObject.ActivityChestRemainingTime);
            UpdatedSpecialEventsSignal.Dispatch();
        }
    }
}

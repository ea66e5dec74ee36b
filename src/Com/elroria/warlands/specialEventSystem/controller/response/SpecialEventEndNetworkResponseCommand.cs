using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.specialEventSystem.controller.response
{
    /// <summary>
    /// A special event has ended: it leaves the special event model and the event views are told
    /// to update; an event the model does not hold changes nothing.
    /// </summary>
    public class SpecialEventEndNetworkResponseCommand : AGameServerMessageCommand<ResponseSpecialEventEndNetwork>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        public override void HandleResponse()
        {
            if ((MessageObject.StatusCode == null
                 || MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
                && SpecialEventModel.Remove(MessageObject.EventId))
            {
                UpdatedSpecialEventsSignal.Dispatch();
            }
        }
    }
}

/*
 * Checks the login batch's status and list, then hands each start reply to the single start
 * command's AddEvent, which fills the shared special event model, so both paths add events the
 * same way.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.specialEventSystem.controller.response
{
    /// <summary>
    /// The special events running at login, one start reply each: every started one goes into the
    /// special event model, then the event views are told to update once.
    /// </summary>
    public class SpecialEventStartAllNetworkResponseCommand : AGameServerMessageCommand<ResponseSpecialEventStartAllNetwork>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        public override void HandleResponse()
        {
            // A null status counts as success; an error status or a missing list drops the whole
            // batch before any event is added.
            if ((MessageObject.StatusCode != null
                 && MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
                || MessageObject.AllEventStartResponses == null)
            {
                return;
            }

            foreach (ResponseSpecialEventStartNetwork startResponse in MessageObject.AllEventStartResponses)
            {
                // AddEvent skips a reply with no type or an error status, so one bad entry does
                // not stop the rest.
                SpecialEventStartNetworkResponseCommand.AddEvent(SpecialEventModel, BalancingXmlModel, startResponse);
            }

            // Dispatched even when no reply added an event, unlike the single start command.
            UpdatedSpecialEventsSignal.Dispatch();
        }
    }
}

using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.specialEventSystem.controller.response
{
    /// <summary>
    /// A special event has started: it goes into the special event model (replacing a running one
    /// of its type) and the event views are told to update.
    /// </summary>
    public class SpecialEventStartNetworkResponseCommand : AGameServerMessageCommand<ResponseSpecialEventStartNetwork>
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        public override void HandleResponse()
        {
            if (AddEvent(SpecialEventModel, BalancingXmlModel, MessageObject))
            {
                UpdatedSpecialEventsSignal.Dispatch();
            }
        }

        /// <summary>
        /// A start reply with an event type and no error status describes a started event (the
        /// replies inside the login batch may carry no status). A points event keeps its points and
        /// its balancing component (named by its POINT_EVENT_COMPONENT_ID parameter).
        /// </summary>
        public static bool AddEvent(SpecialEventModel model, BalancingXmlModel balancingXmlModel,
            ResponseSpecialEventStartNetwork startResponse)
        {
            if ((startResponse.StatusCode != null
                 && startResponse.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
                || startResponse.Type == null)
            {
                return false;
            }

            var specialEvent = new SpecialEventVO(startResponse);
            if (PointsEventVO.IsPointsEvent(specialEvent.SpecialEventType))
            {
                int componentId;
                specialEvent.SpecialEventParams.TryGetValue(
                    DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_COMPONENT_ID, out componentId);
                specialEvent = new PointsEventVO(startResponse,
                    balancingXmlModel.GetItemVO<PointsEventComponentXmlNodeVO>(componentId));
            }

            model.Add(specialEvent);
            return true;
        }
    }
}

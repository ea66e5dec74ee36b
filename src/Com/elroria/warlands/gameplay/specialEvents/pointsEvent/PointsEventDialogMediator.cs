using System.Linq;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// Shows the running points event of the dialog's type: its points against the next reward
    /// step of its balancing component (the last step's once all are reached) and its time left,
    /// again whenever the special events change; the dialog closes when the event has ended.
    /// </summary>
    public class PointsEventDialogMediator : ADialogMediator<PointsEventDialogView, PointsEventDialogPropertiesVO>
    {
        [Inject]
        public PointsEventModel PointsEventModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        protected override void OnOpen()
        {
            UpdatedSpecialEventsSignal.AddListener(ShowEvent);
        }

        protected override void OnClose()
        {
            UpdatedSpecialEventsSignal.RemoveListener(ShowEvent);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            ShowEvent();
        }

        private void ShowEvent()
        {
            PointsEventVO pointsEvent;
            if (!PointsEventModel.TryGetEventVO(CurrentProperties.EventType, out pointsEvent))
            {
                RequestClose();
                return;
            }
            int componentId;
            pointsEvent.SpecialEventParams.TryGetValue(DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_COMPONENT_ID, out componentId);
            var component = BalancingXmlModel.GetItemVO<PointsEventComponentXmlNodeVO>(componentId);
            var steps = component != null ? component.PointsEventRewardSteps.Where(step => !step.IsTopRankingReward).Select(step => step.RequiredPoints).OrderBy(points => points).ToList() : null;
            int nextStepPoints = steps == null || steps.Count == 0 ? 0 : steps.Where(points => points > pointsEvent.Points).DefaultIfEmpty(steps.Last()).First();
            View.SetPoints(pointsEvent.Points, nextStepPoints);
            View.SetRemainingTime(pointsEvent.RemainingTime);
        }
    }
}

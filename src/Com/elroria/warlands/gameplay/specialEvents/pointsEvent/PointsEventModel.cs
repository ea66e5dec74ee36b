using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.model.vos;
using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// The running points events, as held by the special event model, and the points gained in
    /// them.
    /// </summary>
    public class PointsEventModel
    {
        [Inject]
        public SpecialEventModel SpecialEventModel { private get; set; }

        /// <summary>
        /// False when no points event of the type runs.
        /// </summary>
        public bool TryGetEventVO(DataSpecialEventType type, out PointsEventVO pointsEventVO)
        {
            pointsEventVO = SpecialEventModel[type] as PointsEventVO;
            return pointsEventVO != null;
        }

        /// <summary>
        /// The server's id of the running event of the type; 0 when none runs.
        /// </summary>
        public int GetCurrentEventIdByType(DataSpecialEventType type)
        {
            SpecialEventVO specialEvent = SpecialEventModel[type];
            return specialEvent != null ? specialEvent.EventId : 0;
        }

        /// <summary>
        /// Sets the points of the points event with the id; other ids change nothing.
        /// </summary>
        public void UpdatePointsForEvent(int eventId, int points)
        {
            var pointsEventVO = SpecialEventModel.GetEvent(eventId) as PointsEventVO;
            if (pointsEventVO != null)
            {
                pointsEventVO.Points = points;
            }
        }
    }
}

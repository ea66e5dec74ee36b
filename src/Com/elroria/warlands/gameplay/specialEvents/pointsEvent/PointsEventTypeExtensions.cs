using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// The server event type of a points event period, for the player or the alliance.
    /// </summary>
    public static class PointsEventTypeExtensions
    {
        /// <summary>
        /// None (or an unknown period) has no server type and throws.
        /// </summary>
        public static DataSpecialEventType ConvertToServerType(this PointsEventType type, bool isAllianceEvent)
        {
            switch (type)
            {
                case PointsEventType.Daily:
                    return isAllianceEvent ? DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY : DataSpecialEventType.POINTS_EVENT_DAILY;
                case PointsEventType.Weekly:
                    return isAllianceEvent ? DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY : DataSpecialEventType.POINTS_EVENT_WEEKLY;
                case PointsEventType.Monthly:
                    return isAllianceEvent ? DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY : DataSpecialEventType.POINTS_EVENT_MONTHLY;
                default:
                    throw new System.ArgumentOutOfRangeException("type", type, "A points event period has a server type");
            }
        }
    }
}

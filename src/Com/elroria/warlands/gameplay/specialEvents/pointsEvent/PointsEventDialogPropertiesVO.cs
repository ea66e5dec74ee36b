/*
 * Carries the server event type that the points event dialog opens on, and derives from it whether
 * the event belongs to an alliance and which period it has. Instances come only from the two
 * static factories: one takes the type, the other parses its name.
 */
using System;
using com.elroria.warlands.uiSystem;
using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// What the points event dialog opens on: the points event (player or alliance; daily, weekly
    /// or monthly).
    /// </summary>
    public class PointsEventDialogPropertiesVO : IScreenPropertiesVO
    {
        /// <summary>
        /// Private, so every instance goes through CreateFromEventType.
        /// </summary>
        private PointsEventDialogPropertiesVO(DataSpecialEventType eventType)
        {
            EventType = eventType;
        }

        public DataSpecialEventType EventType { get; private set; }

        /// <summary>
        /// True only for the three ALLIANCE_ types; the player types give false.
        /// </summary>
        public bool IsAllianceEvent
        {
            get
            {
                return EventType == DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY
                       || EventType == DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY
                       || EventType == DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY;
            }
        }

        /// <summary>
        /// Player and alliance types of one period map to the same value; for example,
        /// ALLIANCE_POINTS_EVENT_WEEKLY and POINTS_EVENT_WEEKLY both give Weekly.
        /// </summary>
        public PointsEventType PointsEventType
        {
            get
            {
                switch (EventType)
                {
                    case DataSpecialEventType.POINTS_EVENT_DAILY:
                    case DataSpecialEventType.ALLIANCE_POINTS_EVENT_DAILY:
                        return PointsEventType.Daily;
                    case DataSpecialEventType.POINTS_EVENT_WEEKLY:
                    case DataSpecialEventType.ALLIANCE_POINTS_EVENT_WEEKLY:
                        return PointsEventType.Weekly;
                    case DataSpecialEventType.POINTS_EVENT_MONTHLY:
                    case DataSpecialEventType.ALLIANCE_POINTS_EVENT_MONTHLY:
                        return PointsEventType.Monthly;
                    // Any non-points event type gives None, which ConvertToServerType rejects by
                    // throwing.
                    default:
                        return PointsEventType.None;
                }
            }
        }

        public static PointsEventDialogPropertiesVO CreateFromEventType(DataSpecialEventType eventType)
        {
            return new PointsEventDialogPropertiesVO(eventType);
        }

        /// <summary>
        /// The event stream names a server event like its type.
        /// </summary>
        public static PointsEventDialogPropertiesVO CreateFromEventName(string eventName)
        {
            // Enum.Parse matches case-sensitively here, so "POINTS_EVENT_DAILY" parses, while an
            // unknown name throws ArgumentException and null throws ArgumentNullException.
            return CreateFromEventType((DataSpecialEventType)Enum.Parse(typeof(DataSpecialEventType), eventName));
        }
    }
}

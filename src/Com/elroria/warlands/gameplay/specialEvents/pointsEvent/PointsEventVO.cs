using System;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent;
using com.elroria.warlands.specialEventSystem.model.vos;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.gameplay.specialEvents.pointsEvent
{
    /// <summary>
    /// A running points event: besides the special event data, the points gained so far (player
    /// or alliance points, as the server started it), the level bracket of its balancing
    /// component and what its tasks are about (the component's points event group).
    /// </summary>
    public class PointsEventVO : SpecialEventVO
    {
        public PointsEventVO(ResponseSpecialEventStartNetwork startResponse, PointsEventComponentXmlNodeVO component)
            : base(startResponse)
        {
            int points;
            if (!SpecialEventParams.TryGetValue(DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_POINTS, out points))
            {
                SpecialEventParams.TryGetValue(DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_ALLIANCE_POINTS, out points);
            }

            Points = points;

            if (component != null)
            {
                LevelBracketXmlId = component.LevelBracket;

                PointsEventTarget target;
                if (!string.IsNullOrEmpty(component.PointsEventGroup)
                    && Enum.TryParse(component.PointsEventGroup, true, out target))
                {
                    EventTarget = target;
                }
            }
        }

        public int Points { get; set; }

        public int LevelBracketXmlId { get; private set; }

        public PointsEventTarget EventTarget { get; private set; }

        /// <summary>
        /// Whether the server event type is one of the player or alliance points events.
        /// </summary>
        public static bool IsPointsEvent(DataSpecialEventNetwork.DataSpecialEventType type)
        {
            return PointsEventDialogPropertiesVO.CreateFromEventType(type).PointsEventType != PointsEventType.None;
        }
    }
}

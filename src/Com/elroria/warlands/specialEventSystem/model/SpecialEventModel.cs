using System.Collections.Generic;
using com.elroria.warlands.specialEventSystem.model.vos;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.specialEventSystem.model
{
    /// <summary>
    /// The special events that the game server has started and not yet ended, at most one per
    /// event type.
    /// </summary>
    public class SpecialEventModel
    {
        private readonly List<SpecialEventVO> events = new List<SpecialEventVO>();

        /// <summary>
        /// The running event of the type, or null.
        /// </summary>
        public SpecialEventVO this[DataSpecialEventNetwork.DataSpecialEventType type]
        {
            get
            {
                foreach (SpecialEventVO specialEvent in events)
                {
                    if (specialEvent.SpecialEventType == type && specialEvent.RemainingTime > 0)
                    {
                        return specialEvent;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// A newly started event replaces a running one of the same type.
        /// </summary>
        public void Add(SpecialEventVO specialEvent)
        {
            events.RemoveAll(running => running.SpecialEventType == specialEvent.SpecialEventType);
            events.Add(specialEvent);
        }

        /// <summary>
        /// Drops the event with the server's event id; an unknown id changes nothing.
        /// </summary>
        public bool Remove(int eventId)
        {
            return events.RemoveAll(specialEvent => specialEvent.EventId == eventId) > 0;
        }

        /// <summary>
        /// The event with the server's event id, or null.
        /// </summary>
        public SpecialEventVO GetEvent(int eventId)
        {
            return events.Find(specialEvent => specialEvent.EventId == eventId);
        }

        /// <summary>
        /// The prime time that runs for every player, else the player's own one, else null.
        /// </summary>
        public SpecialEventVO GetPrimeTime()
        {
            return this[DataSpecialEventNetwork.DataSpecialEventType.GLOBAL_PRIME_TIME]
                   ?? this[DataSpecialEventNetwork.DataSpecialEventType.PRIVATE_PRIME_TIME];
        }

        /// <summary>
        /// The events still running whose player level range holds the level, in start order.
        /// </summary>
        public List<SpecialEventVO> GetValidEvents(int playerLevel)
        {
            return events.FindAll(specialEvent => specialEvent.RemainingTime > 0
                                                 && specialEvent.IsValidForPlayerLevel(playerLevel));
        }

        public bool IsEventRunning(DataSpecialEventNetwork.DataSpecialEventType type, int playerLevel)
        {
            SpecialEventVO specialEvent = this[type];
            return specialEvent != null && specialEvent.IsValidForPlayerLevel(playerLevel);
        }
    }
}

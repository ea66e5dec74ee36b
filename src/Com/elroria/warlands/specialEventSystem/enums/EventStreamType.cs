using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

namespace com.elroria.warlands.specialEventSystem.enums
{
    /// <summary>
    /// The names of the event stream entries. An entry of a server event is named like the
    /// server's event type, so its setup (found by the same name) matches it; the others name
    /// client-side entries.
    /// </summary>
    public static class EventStreamType
    {
        public const string ResourceTrader = "RESOURCE_TRADER";
        public const string DragonHunter = "DRAGON_HUNTER_EVENT";
        public const string PointsEventDaily = "POINTS_EVENT_DAILY";
        public const string PointsEventWeekly = "POINTS_EVENT_WEEKLY";
        public const string PointsEventMonthly = "POINTS_EVENT_MONTHLY";
        public const string AlliancePointsEventDaily = "ALLIANCE_POINTS_EVENT_DAILY";
        public const string AlliancePointsEventWeekly = "ALLIANCE_POINTS_EVENT_WEEKLY";
        public const string AlliancePointsEventMonthly = "ALLIANCE_POINTS_EVENT_MONTHLY";
        public const string AcitvityChest = "ACTIVITY_CHEST";
        public const string TimeMissions = "TIME_MISSION";
        /// <summary>
        /// Named like the dialog of its private offer, which the offer is found by.
        /// </summary>
        public const string TimeChallenge = "TimeChallengeDialog";

        /// <summary>
        /// The entry name of a server event type.
        /// </summary>
        public static string ServerTypeToEventName(DataSpecialEventType type)
        {
            return type.ToString();
        }
    }
}

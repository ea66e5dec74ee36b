using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.notifications.utils
{
    /// <summary>
    /// Schedules and cancels the device's local push notifications by type, one per type and
    /// kingdom (a later schedule replaces the earlier one). This build has no device
    /// notifications, so the schedule is only kept here: seconds from now by type and kingdom.
    /// </summary>
    public static class PushNotificationsWrapper
    {
        private static readonly Dictionary<KeyValuePair<PushNotificationIdType, uint>, long> scheduled =
            new Dictionary<KeyValuePair<PushNotificationIdType, uint>, long>();

        public static void Schedule(PushNotificationIdType type, long secondsFromNow, uint kingdom)
        {
            scheduled[new KeyValuePair<PushNotificationIdType, uint>(type, kingdom)] = secondsFromNow;
        }

        public static void Cancel(PushNotificationIdType type, uint kingdom)
        {
            scheduled.Remove(new KeyValuePair<PushNotificationIdType, uint>(type, kingdom));
        }
    }
}

using UnityEngine;

namespace Core.PushNotifications
{
    internal interface INativeWrapper
    {
        /// <summary>
        /// Takes the GameObject to report to, while RemoveListener takes no argument.
        /// </summary>
        void SetListener(GameObject gameObject);

        void RemoveListener();

        void RegisterForRemoteNotifications(string projectID);

        /// <summary> Request notification settings, e.g. used to check if user has really enabled notifications on IOS. </summary>
        void RequestUserNotificationSettings();

        /// <summary> Request notifications permission, display dialog to user on IOS. </summary>
        void RequestNotificationsPermission();
        
        void SetAppInBackground();

        void SetAppInForeground();

        /// <summary>
        /// Same parameter order as INotificationService.ScheduleLocalNotification, so arguments can
        /// be passed through unchanged.
        /// </summary>
        void ScheduleLocalNotification(string message, long timestamp, string title, int recurrenceType, int notificationID);

        /// <summary>
        /// Expects the notificationID that was passed when scheduling.
        /// </summary>
        void CancelLocalNotification(int notificationID);

        int AppIconBadgeNumber { get; set; }
    }
}

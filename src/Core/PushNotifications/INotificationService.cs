using System.Collections;

namespace Core.PushNotifications
{
    /// <summary>
    /// Token, settings and both running flags arrive together in a single call.
    /// </summary>
    public delegate void OnNotificationStatusChangedHandler (string deviceToken, DeviceNotificationsSettings settings, bool areLocalNotificationsRunning, bool arePushNotificationsRunning);
    public delegate void OnRegistrationFailure(string error);
    public delegate void OnUnRegistrationFailure (string error);

    /// <summary>
    /// Holds only the two received events, so a listener can depend on this interface without the
    /// full service.
    /// </summary>
    public interface INotificationDispatcher
    {
        /// <summary> Receive the notification while in the background. </summary>
        event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;

        /// <summary> Receive the notification while in the foreground. </summary>
        event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;

    }

    /// <summary>
    /// The background and foreground received events come from INotificationDispatcher, not from
    /// this interface.
    /// </summary>
    public interface INotificationService : System.IDisposable, INotificationDispatcher
    {
        event OnNotificationStatusChangedHandler OnNotificationStatusChangedHandler;
        event OnRegistrationFailure OnRegistrationFailureHandler; // Registration failure. 
        event OnUnRegistrationFailure OnUnregistrationFailureHandler; // Unregistration failure. 

        /// <summary> Notifications settings as avaiable to device. </summary>
        DeviceNotificationsSettings UserSettings { get; }
        /// <summary> Most recent state of the push notifications. </summary>
        bool ArePushNotificationsRunning { get; }
        /// <summary> Local Notifications running ? </summary>
        bool AreLocalNotificationsRunning { get; }

        /// <summary>
        /// Enable the push/local notifications
        /// </summary>
        void Enable();

        /// <summary>
        /// Register the device for the push notications
        /// </summary>
        void Enable(string alias, ArrayList tags);

        /// <summary>
        /// unregister the device (need alias and device id to unregister)
        /// </summary>
        void Disable();

        /// <summary>
        /// Same parameters as ScheduleDelayedLocalNotification. The two differ only in name here.
        /// </summary>
        void ScheduleLocalNotification(string message, long time, string title, int recurrenceType, int notificationID);

        void ScheduleDelayedLocalNotification(string message, long time, string title, int recurrenceType, int notificationID);

        /// <summary>
        /// Expects the notificationID that was used when scheduling.
        /// </summary>
        void CancelLocalNotification(int notificationID);
	    /// <summary>
	    /// The badge count is readable and writable here as well as on INativeWrapper.
	    /// </summary>
	    int AppIconBadgeNumber { get; set; }
    }
}

/*
 * Bridge between native notification code and managed events. Each Native* method takes a string
 * and corresponds to one event. Registration success carries a token, failure and exception carry
 * text, and received notifications carry an ID. The settings callback receives a single string,
 * while its event delivers five separate booleans, so an implementation has to split that string
 * into flags.
 */
namespace Core.PushNotifications
{
    public delegate void OnDeviceRegisteredEvent(string token);
    public delegate void OnDeviceRegisterFailedEvent(string error);
    public delegate void OnDeviceRegisterExceptionEvent(string exception);
    /// <summary>
    /// Parameter order is local notifications, push notifications, badges, alerts, sounds; swapping
    /// arguments compiles silently because all five are bool.
    /// </summary>
    public delegate void OnDeviceRegisterNotificationSettingsEvent(bool localNotifications, bool pushNotifications, bool badges, bool alerts, bool sounds);
    public delegate void OnNotificationReceivedInBackgroundEvent(string notificationID);
    public delegate void OnNotificationReceivedInForegroundEvent(string notificationID);

    internal interface INativeBridge
    {
        event OnDeviceRegisteredEvent OnDeviceRegistered;
        event OnDeviceRegisterFailedEvent OnDeviceRegisterFailed;
        event OnDeviceRegisterExceptionEvent OnDeviceRegisterException;
        event OnDeviceRegisterNotificationSettingsEvent OnDeviceRegisterNotificationSettings;
        event OnNotificationReceivedInBackgroundEvent OnNotificationReceivedInBackground;
        event OnNotificationReceivedInForegroundEvent OnNotificationReceivedInForeground;

        void NativeRegisterSuccess(string token);

        void NativeRegisterFail(string error);

        void NativeRegisterException(string exception);

        /// <summary>
        /// Receives the settings as one string, unlike OnDeviceRegisterNotificationSettings, which
        /// delivers typed flags.
        /// </summary>
        void NativeRegisterNotificationSettings(string settings);

        void NativeNotificationReceivedInBackground(string notificationID);

        void NativeNotificationReceivedInForeground(string notificationID);
    }
}

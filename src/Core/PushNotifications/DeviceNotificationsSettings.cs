namespace Core.PushNotifications
{
    /// <summary>
    /// The notification settings that the device reports (see OnDeviceRegisterNotificationSettingsEvent):
    /// whether local and push notifications, badges, alerts and sounds are allowed.
    /// </summary>
    public class DeviceNotificationsSettings
    {
        public bool LocalNotifications { get; set; }
        public bool PushNotifications { get; set; }
        public bool Badges { get; set; }
        public bool Alerts { get; set; }
        public bool Sounds { get; set; }
    }
}

/*
 * Tracking event IDs and mapping versions, with one static class per event, plus enums for values
 * carried in events. Every EVENT_ID here is distinct. Where MAPPING_VERSION exists it is 1 or 2,
 * and classes without it define only an ID.
 */
namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Defines only an ID, with no MAPPING_VERSION, like several other classes below.
    /// </summary>
    public static class AssetLoadingSpeedConstants
    {
        public const int EVENT_ID = 92;
    }

    public static class CheckOutConstants
    {
        public const int EVENT_ID = 79;
        public const int MAPPING_VERSION = 2;
    }

    public static class ClientFunnelConstants
    {
        public const int EVENT_ID = 142;
        public const int MAPPING_VERSION = 1;
    }

    public static class ClientLoadConstants
    {
        public const int EVENT_ID = 30;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Event ID 2 is the lowest in this file.
    /// </summary>
    public static class ConnectionConstants
    {
        public const int EVENT_ID = 2;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Starts at 1, so default(ConnectionType), which is 0, is not a named member.
    /// </summary>
    public enum ConnectionType
    {
        LAN = 1,
        WIFI = 2,
        MOBILE3G = 3
    }

    public static class DesktopDeviceInformationConstants
    {
        public const int EVENT_ID = 86;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Starts at 0, so an unset value reads as LOW.
    /// </summary>
    public enum DevicePerformanceCategory
    {
        LOW = 0,
        MEDIUM = 1,
        HIGH = 2
    }

    /// <summary>
    /// Same names and numbers as DeviceType in Elroria.Legendsofhonor.Tracking. They are distinct
    /// types, so converting needs a cast.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// UNKNOWN is 0, so an unset DeviceType reads as UNKNOWN.
        /// </summary>
        UNKNOWN = 0,
        DESKTOP = 1,
        IPAD = 2,
        IPOD = 3,
        IPHONE = 4,
        ANDROID_PHONE = 5,
        WINDOWS_PHONE = 6,
        ANDROID_TABLET = 7,
        WINDOWS_TABLET = 8,
        AMAZON_DEVICE = 9,
        APPLE_TV = 10
    }

    public static class FacebookConnectionConstants
    {
        public const int EVENT_ID = 98;
    }

    public static class FeedbackConstants
    {
        public const int EVENT_ID = 123;
    }

    /// <summary>
    /// Has a single member at 1, so the default value 0 is unnamed.
    /// </summary>
    public enum FeedbackSource
    {
        LOH_INGAME = 1
    }

    public static class FirstInstanceConstants
    {
        public const int EVENT_ID = 4;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Separate from ShopClickConstants (95, unversioned); this one is 67 with mapping version 2.
    /// </summary>
    public static class GamePaymentshopClickConstants
    {
        public const int EVENT_ID = 67;
        public const int MAPPING_VERSION = 2;
    }

    public static class ImpressionConstants
    {
        public const int EVENT_ID = 8;
        public const int MAPPING_VERSION = 2;
    }

    public static class InGamePerformanceConstants
    {
        public const int EVENT_ID = 94;
    }

    public static class InteractionConstants
    {
        public const int EVENT_ID = 100;
    }

    public static class InvitationConstants
    {
        public const int EVENT_ID = 97;
    }

    /// <summary>
    /// The default value 0 is MOVED_TO_BACKGROUND, not an unknown state.
    /// </summary>
    public enum MobileBackgroundAction
    {
        MOVED_TO_BACKGROUND = 0,
        RESTORED_FOCUS = 1
    }

    public static class MobileBackgroundAppConstants
    {
        public const int EVENT_ID = 84;
    }

    public static class MobileDeviceInformationConstants
    {
        public const int EVENT_ID = 70;
        public const int MAPPING_VERSION = 2;
    }

    public static class MobileLoginTimeConstants
    {
        public const int EVENT_ID = 91;
        public const int MAPPING_VERSION = 2;
    }

    public static class OfferTriggerConstants
    {
        public const int EVENT_ID = 124;
    }

    /// <summary>
    /// Starts at 1, so the default value 0 is unnamed.
    /// </summary>
    public enum OfferType
    {
        PRIVATE_OFFERS = 1,
        GLOBAL_OFFERS = 2
    }

    public static class OpenGraphStoryConstants
    {
        public const int EVENT_ID = 126;
    }

    /// <summary>
    /// The Legendsofhonor PlatformType repeats these and adds SELF_PUBLISHED = 6; casting that
    /// value here gives an unnamed 6.
    /// </summary>
    public enum PlatformType
    {
        UNKNOWN = 0,
        WEB = 1,
        IOS = 2,
        ANDROID = 3,
        FACEBOOK = 4,
        STEAM = 5
    }

    public static class PspLoadedConstants
    {
        public const int EVENT_ID = 74;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Opened-after is 69 and sent is 68, so the two push events have adjacent IDs.
    /// </summary>
    public static class PushNotificationOpenAfterConstants
    {
        public const int EVENT_ID = 69;
    }

    public static class PushNotificationSentConstants
    {
        public const int EVENT_ID = 68;
    }

    /// <summary>
    /// UNKNOWN is 0, so an unset session reads as UNKNOWN.
    /// </summary>
    public enum SessionType
    {
        UNKNOWN = 0,
        FIRST_SESSION = 1,
        FIRST_SESSION_AFTER_UPDATE = 2,
        REGULAR_SESSION = 3
    }

    public static class ShopClickConstants
    {
        public const int EVENT_ID = 95;
    }

    public static class ShopLoadedConstants
    {
        public const int EVENT_ID = 66;
        public const int MAPPING_VERSION = 2;
    }

    /// <summary>
    /// Values 3, 6 and 7 share numbers and names with StoreType (Amazon, Facebook, Samsung), but 1
    /// and 2 differ: a cast keeps the number, so ITUNES becomes Shop1 and GOOGLEPLAY becomes Shop2.
    /// </summary>
    public enum ShopType
    {
        unknown = 0,
        Shop1 = 1,
        Shop2 = 2,
        Amazon = 3,
        Wildtangent = 4,
        Thresixty = 5,
        Facebook = 6,
        Samsung = 7
    }

    /// <summary>
    /// Has no 0 member, so a default StoreType value is unnamed.
    /// </summary>
    public enum StoreType
    {
        ITUNES = 1,
        GOOGLEPLAY = 2,
        AMAZON = 3,
        WILDTANGENT = 4,
        QH360 = 5,
        FACEBOOK = 6,
        SAMSUNG = 7
    }

    /// <summary>
    /// Uses MAPPING_VERSION 1, like ClientFunnelConstants; the other twelve versioned events use 2.
    /// </summary>
    public static class UnityDeviceInformationConstants
    {
        public const int EVENT_ID = 133;
        public const int MAPPING_VERSION = 1;
    }

    public static class UserDataConstants
    {
        public const int EVENT_ID = 99;
    }

    public static class WorldAssignmentConstants
    {
        public const int EVENT_ID = 41;
        public const int MAPPING_VERSION = 2;
    }
}

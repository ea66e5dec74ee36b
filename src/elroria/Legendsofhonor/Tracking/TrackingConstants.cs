/*
 * Tracking constants for this game: a DeviceType equal to the core one, a PlatformType that
 * extends it, and three event IDs, none with a mapping version.
 */
namespace Elroria.Legendsofhonor.Tracking
{
    public enum DeviceType
    {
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

    public static class FPSAndMemoryUsageConstants
    {
        public const int EVENT_ID = 131;
    }

    /// <summary>
    /// Matches Elroria.Core.Tracking.PlatformType by name and number, plus SELF_PUBLISHED = 6.
    /// </summary>
    public enum PlatformType
    {
        UNKNOWN = 0,
        WEB = 1,
        IOS = 2,
        ANDROID = 3,
        FACEBOOK = 4,
        STEAM = 5,
        SELF_PUBLISHED = 6
    }

    public static class PrimedaySeenConstants
    {
        /// <summary>
        /// At 937, far above the other IDs, which stay below 150 in both tracking files.
        /// </summary>
        public const int EVENT_ID = 937;
    }

    public static class ViewChangeConstants
    {
        public const int EVENT_ID = 114;
    }
}

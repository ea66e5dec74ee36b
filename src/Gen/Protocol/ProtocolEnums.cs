/*
 * Protocol IDs: platform IDs 0 to 4 with UNKNOWN last, and mobile core command IDs numbered from
 * 1000.
 */
namespace Gen.Protocol
{
    /// <summary>
    /// Numbers differ from the tracking PlatformType, where UNKNOWN is 0 and WEB is 1; casting WEB
    /// (0) there yields UNKNOWN, so convert by name.
    /// </summary>
    public enum PlatformId
    {
        WEB = 0,
        IOS = 1,
        ANDROID = 2,
        FACEBOOK = 3,
        UNKNOWN = 4
    }

    public enum WLMobileCoreCommand
    {
        VersionCheck = 1000,
        Register = 1001,
        Login = 1002,
        VerifyLoginData = 1003,
        Ping = 1004,
        ChangePassword = 1005,
        LostPassword = 1006,
        GetCashHash = 1007,
        SocialLogin = 1008,
        SocialPlayerExists = 1009,
        SupportLoginData = 1010,
        ForumLoginData = 1011,
        OpenTransactionList = 1012,
        /// <summary>
        /// Number 1013 is skipped between OpenTransactionList and FinishTransactionLogic, so
        /// command values are not contiguous.
        /// </summary>
        FinishTransactionLogic = 1014,
        ChangePushNotificationDeviceStatus = 1015,
        ChangePushNotificationStatus = 1016,
        GetUpdateUrl = 1017,
        GenerateInviteCode = 1018,
        SetInviteCode = 1019,
        VerifyPaymentReceiptLogic = 1020,
        FacebookSetMappingLogic = 1021,
        FacebookGetMappingLogic = 1022,
        FacebookDeleteMappingLogic = 1023
    }
}

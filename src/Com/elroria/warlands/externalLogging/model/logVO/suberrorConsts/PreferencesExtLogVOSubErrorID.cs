/*
 * Sub-error codes in the 1000 range for preference storage failures: encoding and decoding,
 * Android fallback remove, load and save, unknown Android keys, and iOS keychain saving. Codes are
 * strings, not numbers.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class PreferencesExtLogVOSubErrorID
    {
        public const string EncodingFailed              = "1001";
        public const string DecodingFailed              = "1002";
        public const string AndroidRemoveFallbackFailed = "1003";
        public const string AndroidLoadFallbackFailed   = "1004";
        public const string AndroidSaveFallbackFailed   = "1005";
        public const string AndroidUnknownKey           = "1006";
        public const string IOSKeychainSaveFailed       = "1007";
    }
}

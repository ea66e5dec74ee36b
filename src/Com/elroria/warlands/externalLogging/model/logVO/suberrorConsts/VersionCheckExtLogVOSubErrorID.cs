/*
 * Sub-error codes in the 10000 range for version check outcomes: too old, too high, wrong store,
 * unknown response.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class VersionCheckExtLogVOSubErrorID
    {
        public const string OldVersion              = "10001";
        public const string VersionTooHigh          = "10002";
        public const string VersionWrongStore       = "10003";
        public const string UnknownVersionCheckResponse = "10004";
    }
}

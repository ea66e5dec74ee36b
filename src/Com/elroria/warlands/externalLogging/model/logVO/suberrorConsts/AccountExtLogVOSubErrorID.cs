/*
 * Account sub-error codes for login and registration failures, kept as strings in the 4000 range.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class AccountExtLogVOSubErrorID
    {
        public const string LoginEmailFailed        = "4001";
        public const string LoginPasswordFailed     = "4002";
        public const string RegisterFailed          = "4003";
    }
}

/*
 * Sub-error code, as a string, for an environment not set.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class EnvironmentExtLogVOSubErrorId
    {
        public const string EnvironmentNotSet = "6001";
    }
}

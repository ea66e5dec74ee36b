/*
 * String sub-error codes telling a logged exception from an error.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class ExceptionExtLogVOSubErrorID
    {
        public const string Exception = "20001";
		public const string Error = "20002";
	}
}

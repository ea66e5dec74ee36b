/*
 * String sub-error codes for generic errors and Unity errors.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class GenericExtLogVOSubErrorID
    {
        public const string GenericError = "7001";
		public const string UnityError = "7002";
	}
}

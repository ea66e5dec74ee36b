namespace com.elroria.warlands.account.enums
{
    /// <summary>
    /// Contains localization types for the following errors:
    /// 
    /// GENERIC_ERROR = 0,
    /// EXISTING_ACCOUNT = 1,
    /// INVALID_EMAIL = 2,
    /// INVALID_PASSWORD = 3,
    /// FB_LOGIN_ERROR_OR_CANCEL = 4,
    /// FB_MAPPING_ERROR = 5,
    /// FB_MAPPING_SERVER_NOT_FOUND = 6;
    /// </summary>
    public enum AccountChangeErrorLocaType
    {
        /// <summary>
        /// Explicit values mirror the constant list in the summary, so keep both in step when
        /// adding errors.
        /// </summary>
        GenericError = 0,
        ExistingAccount = 1,
        InvalidEmail = 2,
        InvalidPassword = 3,
        /// <summary>
        /// The FB codes cover Facebook login and account-mapping failures.
        /// </summary>
        FBLoginErrorOrCancel = 4,
        FBMappingError = 5,
        FBMappingServerNotFound = 6,
    }
}

namespace com.elroria.warlands.account.enums
{
    /// <summary>
    /// Contains localization types for the following errors:
    /// 
    /// GENERIC_ERROR = 0,
    /// NONEXISTING_ACCOUNT = 1,
    /// INVALID_EMAIL = 2,
    /// INVALID_PASSWORD = 3,
    /// ALREADY_LOGGED_IN = 4;
    /// </summary>
    public enum AccountSwitchErrorLocaType
    {
        /// <summary>
        /// Numbered like AccountChangeErrorLocaType, but here 1 means the account does not exist.
        /// </summary>
        GenericError = 0,
        NonexistingAccount = 1,
        InvalidEmail = 2,
        InvalidPassword = 3,
        AlreadyLoggedIn = 4,
    }
}

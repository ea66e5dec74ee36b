namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// External log entry of account registration and login.
    /// </summary>
    public class AccountExtLogVO : AExtLogVO
    {
        public AccountExtLogVO(string subErrorId, string errorText)
            : base("account", subErrorId, errorText)
        {
        }
    }
}

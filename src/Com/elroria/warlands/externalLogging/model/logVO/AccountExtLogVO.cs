namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry of the account area.
    /// </summary>
    public class AccountExtLogVO : AExtLogVO
    {
        public AccountExtLogVO(string subErrorId, string errorText) : base(subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry for an exception or error that reached the engine log.
    /// </summary>
    public class ExceptionExtLogVO : AExtLogVO
    {
        public ExceptionExtLogVO(string subErrorId, string errorText) : base("exception", subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry of the server instance area.
    /// </summary>
    public class ServerInstanceExtLogVO : AExtLogVO
    {
        public ServerInstanceExtLogVO(string subErrorId, string errorText) : base(subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// External log entry of the game server connection.
    /// </summary>
    public class ServerInstanceExtLogVO : AExtLogVO
    {
        public ServerInstanceExtLogVO(string subErrorId, string errorText)
            : base("serverInstance", subErrorId, errorText)
        {
        }
    }
}

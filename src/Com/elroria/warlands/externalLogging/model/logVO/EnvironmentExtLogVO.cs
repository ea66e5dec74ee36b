namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// External log entry of the environment detection.
    /// </summary>
    public class EnvironmentExtLogVO : AExtLogVO
    {
        public EnvironmentExtLogVO(string subErrorId, string errorText)
            : base("environment", subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry of the environment area.
    /// </summary>
    public class EnvironmentExtLogVO : AExtLogVO
    {
        public EnvironmentExtLogVO(string subErrorId, string errorText) : base(subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An environment detection entry for the external log: its sub error id (see
    /// EnvironmentExtLogVOSubErrorId) and its text.
    /// </summary>
    public class EnvironmentExtLogVO
    {
        public EnvironmentExtLogVO(string subErrorId, string errorText)
        {
            SubErrorId = subErrorId;
            ErrorText = errorText;
        }

        public string SubErrorId { get; private set; }
        public string ErrorText { get; private set; }

        public override string ToString()
        {
            return SubErrorId + ": " + ErrorText;
        }
    }
}

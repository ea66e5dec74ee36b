namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// External log entry of the version check.
    /// </summary>
    public class VersionCheckExtLogVO : AExtLogVO
    {
        public VersionCheckExtLogVO(string subErrorId, string errorText)
            : base("versionCheck", subErrorId, errorText)
        {
        }
    }
}

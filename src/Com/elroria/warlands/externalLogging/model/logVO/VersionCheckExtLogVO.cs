namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry of the version check area.
    /// </summary>
    public class VersionCheckExtLogVO : AExtLogVO
    {
        public VersionCheckExtLogVO(string subErrorId, string errorText) : base(subErrorId, errorText)
        {
        }
    }
}

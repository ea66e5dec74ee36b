namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// An external log entry of the asset bundle area.
    /// </summary>
    public class AssetBundleExtLogVO : AExtLogVO
    {
        public AssetBundleExtLogVO(string subErrorId, string errorText) : base(subErrorId, errorText)
        {
        }
    }
}

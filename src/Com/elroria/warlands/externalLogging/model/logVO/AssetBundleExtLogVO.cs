namespace com.elroria.warlands.externalLogging.model.logVO
{
    /// <summary>
    /// External log entry of asset bundle loading.
    /// </summary>
    public class AssetBundleExtLogVO : AExtLogVO
    {
        public AssetBundleExtLogVO(string subErrorId, string errorText)
            : base("assetBundle", subErrorId, errorText)
        {
        }
    }
}

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Represents the indexes of FBConfig entries which are used to set or replace App Ids.
    /// 
    /// 0: Global, i.e. live client
    /// 1: PreClient Android
    /// 2: PreClient iOS
    /// </summary>
    public enum FBConfigAppIdIndex
    {
        /// <summary>
        /// Values are entry indexes, so they must stay contiguous starting from 0.
        /// </summary>
        Global = 0,
        PreClientAndroid = 1,
        PreClientIOS = 2,
    }
}

using UnityEngine;
using com.elroria.warlands.fileLoading.delegates;

namespace com.elroria.warlands.assetprovider
{
    /// <summary>
    /// This component loads and caches Sprites.
    /// </summary>
    public class SpriteCachingComponent : AssetCachingComponent<Sprite>
    {
    }    
}

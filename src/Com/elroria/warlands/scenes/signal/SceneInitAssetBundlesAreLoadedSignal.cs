using strange.extensions.signal.impl;

namespace com.elroria.warlands.scenes.signal
{
    /// <summary>
    /// Dispatched with no payload once the asset bundles for the scene start are loaded.
    /// </summary>
    public class SceneInitAssetBundlesAreLoadedSignal : Signal
    {
    }
}

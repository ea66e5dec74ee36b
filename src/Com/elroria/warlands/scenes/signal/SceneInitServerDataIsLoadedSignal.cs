using strange.extensions.signal.impl;

namespace com.elroria.warlands.scenes.signal
{
    /// <summary>
    /// Dispatched with no payload once the server data for the scene start is loaded.
    /// </summary>
    public class SceneInitServerDataIsLoadedSignal : Signal
    {
    }
}

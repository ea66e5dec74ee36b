using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// World map signal that the world map entry point provides to its managers.
    /// </summary>
    public class UpdateSelectionInfoSignal : Signal
    {
    }
}

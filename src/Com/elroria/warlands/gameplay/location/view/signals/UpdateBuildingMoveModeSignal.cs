using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.view.signals
{
    /// <summary>
    /// The bool decides whether the selected building is in move mode.
    /// </summary>
    public class UpdateBuildingMoveModeSignal : Signal<bool>
    {
    }
}

using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.progressTracking.signal
{
    /// <summary>
    /// Carries the token of the building whose construction finished.
    /// </summary>
    public class ConstructionFinishedSignal : Signal<BuildingToken>
    {
    }
}

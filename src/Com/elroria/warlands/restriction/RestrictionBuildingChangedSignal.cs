using strange.extensions.signal.impl;

namespace com.elroria.warlands.restriction
{
    /// <summary>
    /// Fired when a building that a restriction waits for changes.
    /// </summary>
    public class RestrictionBuildingChangedSignal : Signal
    {
    }
}

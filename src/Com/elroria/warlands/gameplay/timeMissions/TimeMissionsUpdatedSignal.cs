using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// Dispatched with no payload when the time missions were updated.
    /// </summary>
    public class TimeMissionsUpdatedSignal : Signal
    {
    }
}

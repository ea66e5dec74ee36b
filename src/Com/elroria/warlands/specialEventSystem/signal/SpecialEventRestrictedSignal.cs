using strange.extensions.signal.impl;

namespace com.elroria.warlands.specialEventSystem.signal
{
    /// <summary>
    /// Runs SpecialEventRestrictedCommand.
    /// </summary>
    public class SpecialEventRestrictedSignal : Signal
    {
    }
}

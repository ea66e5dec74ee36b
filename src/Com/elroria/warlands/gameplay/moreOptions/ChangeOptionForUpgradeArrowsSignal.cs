using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.moreOptions
{
    /// <summary>
    /// Dispatched with no payload when the option for upgrade arrows changed.
    /// </summary>
    public class ChangeOptionForUpgradeArrowsSignal : Signal
    {
    }
}

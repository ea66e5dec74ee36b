using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.vip
{
    /// <summary>
    /// Dispatched with no payload when the vip status was updated.
    /// </summary>
    public class VipUpdatedSignal : Signal
    {
    }
}

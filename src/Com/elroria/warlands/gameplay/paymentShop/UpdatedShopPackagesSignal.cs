using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Dispatched with no payload when the shop packages were updated.
    /// </summary>
    public class UpdatedShopPackagesSignal : Signal
    {
    }
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Dispatched with no payload when the payment shop dialog opened.
    /// </summary>
    public class ShopDialogOpenedSignal : Signal
    {
    }
}

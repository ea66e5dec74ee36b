using com.elroria.warlands.tracking.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Carries where the payment shop was opened from.
    /// </summary>
    public class OpenShopDialogSignal : Signal<PaymentShopClickSource>
    {
    }
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Dispatched with no payload to request the list of payment packages.
    /// </summary>
    public class MobilePaymentPackageListRequestSignal : Signal
    {
    }
}

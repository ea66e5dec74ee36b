using Core.Payment;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Carries the package to buy and the shop dialog that asked, which is told when the purchase
    /// has ended (its IsBuying is cleared).
    /// </summary>
    public class BuyPaymentPackageSignal : Signal<IGamePaymentPackage, PaymentShopDialogMediator>
    {
    }
}

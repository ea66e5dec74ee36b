using Core.Payment;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Buys a package through the payment service and waits for the store's answer. The goods are
    /// not granted here: the server grants them when it has verified the purchase's receipt. When
    /// the purchase has ended either way, the shop dialog may buy again.
    /// </summary>
    public class BuyPaymentPackageCommand : Command
    {
        [Inject]
        public IGamePaymentPackage Package { private get; set; }

        [Inject]
        public PaymentShopDialogMediator ShopDialogMediator { private get; set; }

        [Inject]
        public IPaymentService PaymentService { private get; set; }

        public override void Execute()
        {
            Retain();
            PaymentService.OnPurchaseSuccess += OnPurchaseSuccess;
            PaymentService.OnPurchaseFailed += OnPurchaseFailed;
            PaymentService.BuyPackage(Package);
        }

        private void OnPurchaseSuccess(string productIdentifier)
        {
            Debug.Log("Purchase of " + productIdentifier + " done");
            Finish();
        }

        private void OnPurchaseFailed(PaymentErrorVO error)
        {
            Debug.LogWarning("Purchase of " + Package.ProductIdentifier + " failed: " + error.Message);
            Finish();
        }

        private void Finish()
        {
            PaymentService.OnPurchaseSuccess -= OnPurchaseSuccess;
            PaymentService.OnPurchaseFailed -= OnPurchaseFailed;
            ShopDialogMediator.IsBuying = false;
            Release();
        }
    }
}

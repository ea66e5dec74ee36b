// Stand-in for the app store (the payment module's local store, used where no device store is):
// it sells nothing and takes no money. Init succeeds, the packages asked about get product infos
// without a price, and every purchase ends unpaid (OnPurchaseFailed); there are no open
// transactions and no receipts to verify.
using System;
using System.Collections.Generic;

namespace Core.Payment
{
    public class LocalStore : IPaymentShop
    {
        private static LocalStore _instance;

        public static LocalStore Instance
        {
            get { return _instance ?? (_instance = new LocalStore()); }
        }

        /// <summary>The store's open transactions: none, as nothing is ever bought.</summary>
        public static List<string> Transactions
        {
            get { return new List<string>(); }
        }

        public event Action<IPaymentPackage[]> OnProductInfosReceived;
        public event Action<PaymentErrorVO> OnProductInfosFailed;
        public event Action<string> OnPurchaseSuccess;
        public event Action<PaymentErrorVO> OnPurchaseFailed;
        public event Action<string> OnFinishTransaction;
        public event Action<string> OnVerifyPaymentReceipt;

        public bool GetOTLAfterStartup { get { return false; } }
        public bool RequiresPackages { get { return true; } }
        public bool CanHavePendingPayments { get { return false; } }
        public bool NeedsOrderId { get { return false; } }
        public string StoreId { get { return "local"; } }
        public bool IsAccountValid { get { return false; } }

        public void Init(Action<bool> initializeComplete)
        {
            initializeComplete(true);
        }

        /// <summary>The packages asked about, each with its product's info: titled by its id, with no price.</summary>
        public void GetProductInfoFromStoreBackend(string[] ids, IPaymentPackage[] packages)
        {
            foreach (IPaymentPackage package in packages)
            {
                package.ShopData = new ProductInfo(package.ProductIdentifier);
            }
            if (OnProductInfosReceived != null) OnProductInfosReceived(packages);
        }

        public void BuyPackage(IPaymentPackage package)
        {
            if (OnPurchaseFailed != null) OnPurchaseFailed(new PaymentErrorVO("Unpaid: the local store takes no payment (" + package.ProductIdentifier + ")"));
        }

        public void FinishTransaction(string transactionId)
        {
        }

        public void CloseOpenTransactions(OpenTransactionVO[] openTransaction)
        {
        }

        public void GetPendingPayments()
        {
        }

        public void PaymentVerificationSuccess()
        {
        }

        public void OrderIDReceived(string orderId)
        {
        }

        public void Dispose()
        {
            _instance = null;
        }

        private class ProductInfo : IShopData
        {
            public ProductInfo(string productIdentifier) { Title = productIdentifier; }
            public string PriceAsString { get { return "-"; } }
            public string Title { get; private set; }
            public string Description { get { return ""; } }
            public string Currency { get { return ""; } }
        }
    }
}

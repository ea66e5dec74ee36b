/*
 * Wraps one store. The constructor forwards the store's events, adding the store id to receipt
 * checks and finished transactions so the network controller can pass them to the payment server.
 * Product infos take a round trip: GetProductInfos asks for the package list, the controller
 * answers with GetProductInfosFromStoreBackend, the store looks the products up, and
 * ShopProductInfosReceived maps its results back to the server's packages. A purchase runs from
 * BuyPackage through the store's receipt event to OnVerifyPurchase, and the controller's answer in
 * ReceiptVerifiactionReceived tells the store to finish it. Init must succeed before BuyPackage.
 */
using System;

namespace Core.Payment
{
    /// <summary>
    /// The payment service over one store (IPaymentShop): the game asks it for product infos and
    /// buys through it; the network controller answers its requests (package list, open
    /// transactions, receipt checks) from the payment server. A purchase counts only when the
    /// server has verified the store's receipt.
    /// </summary>
    public class PaymentService : IPaymentService, IPaymentServiceInternal
    {
        private readonly IPaymentShop _shop;
        /// <summary>
        /// The last package list from the server, empty until the first reply; store results are
        /// matched against it by product id.
        /// </summary>
        private IGamePaymentPackage[] _packages = new IGamePaymentPackage[0];

        public event Action<IGamePaymentPackage[]> OnProductInfosReceived;
        public event Action<PaymentErrorVO> OnProductInfosFailed;
        public event Action<string> OnPurchaseSuccess;
        public event Action<PaymentErrorVO> OnPurchaseFailed;

        public event Action<string, string> OnVerifyPurchase;
        public event Action<string, string> OnFinishTransaction;
        public event Action<string> OnRequestOTL;
        public event Action<string> OnRequestPPL;

        public PaymentService(IPaymentShop shop)
        {
            _shop = shop;
            _shop.OnProductInfosReceived += ShopProductInfosReceived;
            // Each lambda reads the event when the shop fires, so handlers added after
            // construction are still reached.
            _shop.OnProductInfosFailed += error => Raise(OnProductInfosFailed, error);
            _shop.OnPurchaseSuccess += productId => Raise(OnPurchaseSuccess, productId);
            _shop.OnPurchaseFailed += error => Raise(OnPurchaseFailed, error);
            _shop.OnVerifyPaymentReceipt += receipt => Raise(OnVerifyPurchase, ActiveStoreId, receipt);
            _shop.OnFinishTransaction += transactionId => Raise(OnFinishTransaction, ActiveStoreId, transactionId);
        }

        public bool IsInitialized { get; private set; }

        public string ActiveStoreId
        {
            get { return _shop.StoreId; }
        }

        public bool CheckForUnfinishedTransactionsOnInit { get; set; }

        public bool IsAccountValid
        {
            get { return _shop.IsAccountValid; }
        }

        public void Init()
        {
            Init(null);
        }

        public void Init(Action<bool> customGameInitCallback)
        {
            _shop.Init(success =>
            {
                // Set before the checks and the game's callback run, so both see the result; a
                // failed init leaves BuyPackage refusing.
                IsInitialized = success;
                if (success && CheckForUnfinishedTransactionsOnInit)
                {
                    // Runs only if the flag was set before the store finished initializing.
                    CheckForUnfinishedTransactions();
                }
                if (customGameInitCallback != null)
                {
                    customGameInitCallback(success);
                }
            });
        }

        /// <summary>
        /// Asks the payment server for the package list; its reply comes back through
        /// GetProductInfosFromStoreBackend.
        /// </summary>
        public void GetProductInfos()
        {
            Raise(OnRequestPPL, ActiveStoreId);
        }

        public void GetProductInfosFromStoreBackend(IGamePaymentPackage[] packages)
        {
            _packages = packages;
            var ids = new string[packages.Length];
            for (int i = 0; i < packages.Length; i++)
            {
                // The ids keep the order of the packages, which are passed along too.
                ids[i] = packages[i].ProductIdentifier;
            }
            _shop.GetProductInfoFromStoreBackend(ids, packages);
        }

        public void BuyPackage(IGamePaymentPackage package)
        {
            if (!IsInitialized)
            {
                // Refused through the failure event, raised at once, rather than by an exception.
                Raise(OnPurchaseFailed, new PaymentErrorVO("The payment service is not initialized"));
                return;
            }
            _shop.BuyPackage(package);
        }

        public void CheckForUnfinishedTransactions()
        {
            // Both checks may run: the server's open transaction list, and the store's own pending
            // payments.
            if (_shop.GetOTLAfterStartup)
            {
                Raise(OnRequestOTL, ActiveStoreId);
            }
            if (_shop.CanHavePendingPayments)
            {
                _shop.GetPendingPayments();
            }
        }

        public void CloseOpenTransactions(OpenTransactionVO[] openTransaction)
        {
            _shop.CloseOpenTransactions(openTransaction);
        }

        /// <summary>
        /// A verified receipt lets the store finish the purchase; a refused one fails it.
        /// </summary>
        public void ReceiptVerifiactionReceived(bool success, int errorCode, string errorMessage)
        {
            if (success)
            {
                _shop.PaymentVerificationSuccess();
            }
            else
            {
                // For errorMessage "expired" and errorCode 3 the message is "Receipt not verified:
                // expired (3)"; no store call is made.
                Raise(OnPurchaseFailed, new PaymentErrorVO(string.Format("Receipt not verified: {0} ({1})", errorMessage, errorCode)));
            }
        }

        public void OrderIdReceived(string orderId)
        {
            _shop.OrderIDReceived(orderId);
        }

        /// <summary>
        /// On return to the game, purchases made meanwhile are looked for.
        /// </summary>
        public void Pause(bool pauseStatus)
        {
            // Runs only on resume, when pauseStatus is false, and only once the store has
            // initialized.
            if (!pauseStatus && IsInitialized)
            {
                CheckForUnfinishedTransactions();
            }
        }

        private void ShopProductInfosReceived(IPaymentPackage[] packages)
        {
            var result = new IGamePaymentPackage[packages.Length];
            for (int i = 0; i < packages.Length; i++)
            {
                // A store package that already is a game package is used as is; otherwise the
                // server package with the same product id is taken, or null when none matches.
                result[i] = packages[i] as IGamePaymentPackage ?? Array.Find(_packages, p => p.ProductIdentifier == packages[i].ProductIdentifier);
            }
            Raise(OnProductInfosReceived, result);
        }

        private static void Raise<T>(Action<T> handler, T value)
        {
            // With no subscribers nothing happens.
            if (handler != null) handler(value);
        }

        private static void Raise<T, U>(Action<T, U> handler, T value1, U value2)
        {
            if (handler != null) handler(value1, value2);
        }
    }
}

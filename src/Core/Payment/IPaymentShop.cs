/*
 * Store-specific shop behind the payment service. Init reports readiness through a bool callback.
 * The shop fetches product infos for given ids and packages, buys packages, and reports results
 * through events. Its boolean properties tell a caller what this store needs, such as packages, an
 * order ID, pending payment checks or an OTL request after startup.
 */
using System;

namespace Core.Payment
{
    public interface IPaymentShop : IDisposable
    {
        event Action<IPaymentPackage[]> OnProductInfosReceived;
        event Action<PaymentErrorVO> OnProductInfosFailed;

        event Action<string> OnPurchaseSuccess;
        event Action<PaymentErrorVO> OnPurchaseFailed;

        event Action<string> OnFinishTransaction;
        event Action<string> OnVerifyPaymentReceipt;

        void Init(Action<bool> initializeComplete);
        void GetProductInfoFromStoreBackend(string[] ids, IPaymentPackage[] packages);
        void BuyPackage(IPaymentPackage package);
        void CloseOpenTransactions(OpenTransactionVO[] openTransaction);
        void GetPendingPayments();
        void PaymentVerificationSuccess();
        void OrderIDReceived(string orderId);
        bool GetOTLAfterStartup { get; }
        bool RequiresPackages { get; }
        bool CanHavePendingPayments { get; }
        bool NeedsOrderId { get; }
        string StoreId { get; }
        bool IsAccountValid { get; }

    }
}

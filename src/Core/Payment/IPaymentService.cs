/*
 * Public payment contract: callers initialize, request product infos or buy a package. Results
 * come back through paired success and failure events, which carry packages, a string or a
 * PaymentErrorVO.
 */
using System;

namespace Core.Payment
{
    public interface IPaymentService
    {
        event Action<IGamePaymentPackage[]> OnProductInfosReceived;
        event Action<PaymentErrorVO> OnProductInfosFailed;

        event Action<string> OnPurchaseSuccess;
        event Action<PaymentErrorVO> OnPurchaseFailed;

        bool IsInitialized { get; }
        string ActiveStoreId { get; }
        bool CheckForUnfinishedTransactionsOnInit { get; set; }

        void Init();
        void Init(Action<bool> customGameInitCallback);

        /// <summary>
        /// Marked obsolete, while GetProductInfos takes no package list.
        /// </summary>
        [Obsolete]
        void GetProductInfosFromStoreBackend(IGamePaymentPackage[] packages);
        void BuyPackage(IGamePaymentPackage package);
        void CheckForUnfinishedTransactions();

        bool IsAccountValid { get; }
        void GetProductInfos();
    }
}

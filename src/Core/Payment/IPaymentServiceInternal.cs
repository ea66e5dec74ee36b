/*
 * Internal side of the payment service. It raises events asking for purchase verification,
 * transaction finishing, and OTL and PPL lookups. It takes the answers back through
 * CloseOpenTransactions, ReceiptVerifiactionReceived and OrderIdReceived.
 */
using System;

namespace Core.Payment
{
    public interface IPaymentServiceInternal
    {
        event Action<string, string> OnVerifyPurchase;
        event Action<string, string> OnFinishTransaction;
        // request transaction ID via platform http session
        event Action<string> OnRequestOTL;
        //request package name from cms
        event Action<string> OnRequestPPL;



        void CloseOpenTransactions(OpenTransactionVO[] openTransaction);
        void ReceiptVerifiactionReceived(bool success, int errorCode, string errorMessage);
        void OrderIdReceived(string orderId);

        void Pause(bool pauseStatus);

        void GetProductInfosFromStoreBackend(IGamePaymentPackage[] packages);
    }
}

/*
 * Answers the payment service's verify, finish and package-list requests locally, from LocalStore
 * and LocalPaymentPackagesList, without any socket. The constructor subscribes to three
 * payment-service events and Dispose removes the same three. Each handler passes a coroutine and
 * delayInSeconds to CoroutineHelper.DelayedCall. Setup must run before a package-list request,
 * because RequestPPL reads the parser type from _settings.
 */
using System;
using System.Collections;
using Core.Commons.Util;
using Core.Logging;

namespace Core.Payment
{
    public class LocalNetworkController : IDisposable, INetworkController
    {
        private static readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<LocalNetworkController>();
        private IPaymentServiceInternal _paymentService;
        private NetworkSettings _settings;
        /// <summary>
        /// Passed as the delay to every CoroutineHelper.DelayedCall made by the event handlers.
        /// </summary>
        private float delayInSeconds = 0.5f;

        public LocalNetworkController(IPaymentServiceInternal paymentService)
        {
            _logger.Debug("Init LocalNetworkController");

            _paymentService = paymentService;
            _paymentService.OnVerifyPurchase += _paymentService_OnVerifyPurchase;
            _paymentService.OnFinishTransaction += _paymentService_OnFinishTransaction;
            _paymentService.OnRequestPPL += _paymentService_OnRequestPPL;
        }

        private void _paymentService_OnFinishTransaction(string storeId, string transactionOrderId)
        {
            CoroutineHelper.Instance.DelayedCall(delayInSeconds, FinishTransaction(storeId, transactionOrderId));
        }

        private IEnumerator FinishTransaction(string storeId, string transactionOrderId)
        {
            _logger.Info(string.Format("Finishing transaction: {0} - {1}", storeId, transactionOrderId));

            // Only the order id reaches LocalStore; storeId is used for logging alone.
            LocalStore.Instance.FinishTransaction(transactionOrderId);

            yield return null;
        }

        private void _paymentService_OnVerifyPurchase(string storeId, string receipt)
        {
            CoroutineHelper.Instance.DelayedCall(delayInSeconds, VerifyPurchase(storeId, receipt));
        }

        private IEnumerator VerifyPurchase(string storeId, string receipt)
        {
            _logger.Info(string.Format("Verifying transaction: {0} - {1}", storeId, receipt));

            // The receipt must be Base64 text of UTF-8 JSON; Convert.FromBase64String throws
            // FormatException otherwise, before any result is reported.
            byte[] receiptBase64 = Convert.FromBase64String(receipt);
            string decodedReceipt = System.Text.Encoding.UTF8.GetString(receiptBase64);
            LocalShopTransaction transaction = LocalShopTransaction.FromJSONString(decodedReceipt);

            // Error code 0 means success: every open transaction recorded in LocalStore is parsed
            // and handed back for closing. Any other code reports a failed verification with the
            // transaction's own code and description.
            if (transaction.Error.Code == 0)
            {
                OpenTransactionVO[] otls = OpenTransactionsParser.Parse(LocalStore.Transactions);
                _paymentService.CloseOpenTransactions(otls);
            }
            else
            {
                _paymentService.ReceiptVerifiactionReceived(false, transaction.Error.Code, transaction.Error.Description);
            }

            yield return null;
        }

        private void _paymentService_OnRequestPPL(string storeId)
        {
            CoroutineHelper.Instance.DelayedCall(delayInSeconds, RequestPPL(storeId));
        }

        private IEnumerator RequestPPL(string storeId)
        {
            string packageListJson = LocalPaymentPackagesList.Instance.ToJSON();
         
            // The parser type comes from the NetworkSettings given to Setup; a type that does not
            // implement IPplParser gives null, which leads to the throw below.
            var pplParser = Activator.CreateInstance(_settings.PplParserType) as IPplParser;
            if (pplParser != null)
            {
                IGamePaymentPackage[] packages = pplParser.Parse(packageListJson);            
                _paymentService.GetProductInfosFromStoreBackend(packages);
            }
            else
            {
                throw new InvalidOperationException("PPL parser is not initialized!");
            }
            yield return null;
        }

        public void Setup(NetworkSettings networkSettings)
        {
            _settings = networkSettings;
        }

        public void Dispose()
        {
            _paymentService.OnVerifyPurchase -= _paymentService_OnVerifyPurchase;
            _paymentService.OnFinishTransaction -= _paymentService_OnFinishTransaction;
            _paymentService.OnRequestPPL -= _paymentService_OnRequestPPL;

            _paymentService = null;
        }
    }
}

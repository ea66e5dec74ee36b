/*
 * Turns payment-service events into binary commands sent over a socket and routes the replies back
 * into the payment service. Message classes, command ids and the parser all come from
 * NetworkSettings and are created with Activator, so Setup must run before any event fires. A
 * request that expects a reply queues a MessageResponseHandlers entry. A single socket listener,
 * attached while the queue is non-empty, hands each message only to the matching handler in the
 * oldest entry, and an entry leaves the queue once all its handlers are gone.
 */
using System;
using System.Collections.Generic;
using Core.Logging;
using Core.Net;

namespace Core.Payment
{
    public class NetworkController : IDisposable, INetworkController
    {
        private static readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<NetworkController>();
        private ISocketService _socketService;
        private IPaymentServiceInternal _paymentService;
        private NetworkSettings _settings;
        /// <summary>
        /// FIFO of pending replies; only index 0 is consulted when a message arrives, so replies
        /// are handled in request order.
        /// </summary>
        private List<MessageResponseHandlers> _responseQueue = new List<MessageResponseHandlers>();

        public NetworkController(ISocketService socketService, IPaymentServiceInternal paymentService)
        {
            _socketService = socketService;
            _paymentService = paymentService;

            addPaymentListeners();
        }

        public void Setup(NetworkSettings networkSettings)
        {
            _settings = networkSettings;
        }

        private void addPaymentListeners()
        {
            _logger.Debug("Adding payment listeners");

            _paymentService.OnVerifyPurchase += _paymentService_OnVerifyPurchase;
            _paymentService.OnFinishTransaction += _paymentService_OnFinishTransaction;
            _paymentService.OnRequestOTL += _paymentService_OnRequestOTL;
            _paymentService.OnRequestPPL += _paymentService_OnRequestPPL;
        }

        private void _paymentService_OnRequestOTL(String storeId)
        {
            _logger.Info(String.Format("Requesting OTL: {0}", storeId));
            var otlRequest = Activator.CreateInstance(_settings.OtlRequestType) as IOTLRequest;
            otlRequest.Store = storeId;

            var command = new BinaryServerCommand(_settings.OtlCommandId, otlRequest.ToBytes());
            var handler = new MessageResponseHandlers();
            handler.Handlers.Add(_settings.OtlCommandId, waitForOTLResponse);
            AddPendingResponse(handler);

            _socketService.Send(command);
        }


        /// <summary>
        /// Reads the payload as the configured OTL response type and closes the open transactions
        /// it lists. It then drops any VppCommandId handler from the head entry, which does nothing
        /// when that id is already gone. The dispatcher removes the OTL handler after this returns.
        /// </summary>
        private void waitForOTLResponse(BinaryServerCommand msg)
        {
            _logger.Info("OTL response received");

            _socketService.OnMessageReceivedHandler -= waitForOTLResponse;

            var response = Activator.CreateInstance(_settings.OtlResponseType) as IOTLResponse;            
            response.ToObject(msg.Payload);
            
            OpenTransactionVO[] otls = OpenTransactionsParser.Parse(response.Transactions);
            _paymentService.CloseOpenTransactions(otls);
            
            RemoveHandlerFromCurrentResponse(_settings.VppCommandId);
        }

        private void _paymentService_OnFinishTransaction(String storeId, String transactionOrderId)
        {
            _logger.Info(String.Format("Finishing transaction: {0} - {1}", storeId, transactionOrderId));

            // Finish requests expect no reply, so no handler is queued.
            var ftaRequest = Activator.CreateInstance(_settings.FtaRequestType) as IFTARequest;
            ftaRequest.Store = storeId;
            ftaRequest.TransactionId = transactionOrderId;

            var command = new BinaryServerCommand(_settings.FtaCommandId, ftaRequest.ToBytes());
            _socketService.Send(command);
        }

        private void _paymentService_OnVerifyPurchase(String storeId, String receipt)
        {
            _logger.Info(String.Format("Verifying transaction: {0} - {1}", storeId, receipt));

            var vppRequest = Activator.CreateInstance(_settings.VppRequestType) as IVPPRequest;
                            
            vppRequest.Store = storeId;
            vppRequest.Receipt = receipt;

            var command = new BinaryServerCommand(_settings.VppCommandId, vppRequest.ToBytes());


            // One entry waits for both the VPP reply and a later OTL reply. It stays at the head
            // of the queue until both ids are handled or removed, so replies to later requests
            // wait behind it.
            var handler = new MessageResponseHandlers();
            handler.Handlers.Add(_settings.VppCommandId, waitForVPPResponse);
            handler.Handlers.Add(_settings.OtlCommandId, waitForOTLResponse);
            AddPendingResponse(handler);
            

            _socketService.Send(command);
        }

        /// <summary>
        /// Called through the dispatcher, which removes the VppCommandId handler after this
        /// returns. A code equal to VppCommandOk reports nothing here and leaves the OTL handler
        /// waiting.
        /// </summary>
        private void waitForVPPResponse(BinaryServerCommand msg)
        {
            var response = Activator.CreateInstance(_settings.VppResponseType) as IVPPResponse;
            
            response.ToObject(msg.Payload);
            _logger.Info(String.Format("Received VPP response response: {0}, PHPResponse: {1}", 
                                       response.ResponseCode, response.PHPResponse));
           // PHPResponse must hold a decimal integer, or int.Parse throws before any result is
           // reported.
           int phpErrorCode = int.Parse (response.PHPResponse);

            if (response.ResponseCode != _settings.VppCommandOk)
            {
                // AlreadyCompleted is reported with success true and NotVerified with false; both
                // keep the OTL handler, so the entry goes on waiting for an OTL reply.
                if(phpErrorCode == (int)PkdErrors.AlreadyCompleted)
                {
                    _paymentService.ReceiptVerifiactionReceived ( true, phpErrorCode, GetPhpErrorMessage(phpErrorCode) );
                }
                else if(phpErrorCode == (int)PkdErrors.NotVerified)
                {
                    _paymentService.ReceiptVerifiactionReceived ( false, phpErrorCode, GetPhpErrorMessage(phpErrorCode) );
                }
                else
                {
                    // Any other code drops the OTL handler. Once the dispatcher removes the VPP
                    // handler, the entry is empty, leaves the queue and ends the wait. Example:
                    // BadChecksum is reported as false with the message "BadChecksum".
                    _paymentService.ReceiptVerifiactionReceived ( false, phpErrorCode, GetPhpErrorMessage(phpErrorCode) );
                    RemoveHandlerFromCurrentResponse(_settings.OtlCommandId);
                }
            }
        }

        private void _paymentService_OnRequestPPL(String storeId)
        {
            _logger.Info(String.Format("Requesting PPL: {0}", storeId));

            var pplRequest = Activator.CreateInstance(_settings.PplRequestType) as IPPLRequest;
            pplRequest.Store = storeId;
            pplRequest.PackageName = _settings.PplPackageName;

            var command = new BinaryServerCommand(_settings.PplCommandId, pplRequest.ToBytes());
            var handler = new MessageResponseHandlers();
            // The PPL entry holds a single handler, so it leaves the queue as soon as the PPL
            // reply is dispatched.
            handler.Handlers.Add(_settings.PplCommandId, waitForPPLResponse);
            AddPendingResponse(handler);


            _socketService.Send(command);
        }

        private void waitForPPLResponse(BinaryServerCommand msg)
        {
            IPPLResponse resonse = Activator.CreateInstance(_settings.PplResponseType) as IPPLResponse;       

            resonse.ToObject(msg.Payload);

            _logger.Info(string.Format("Received PPL response ErrorCode: {0}, PackageListJson: {1}",resonse.ErrorCode, resonse.PackageListJson));

            var pplParser = Activator.CreateInstance(_settings.PplParserType) as IPplParser;
            if (pplParser != null)
            {
                IGamePaymentPackage[] packages = pplParser.Parse(resonse.PackageListJson);
                _paymentService.GetProductInfosFromStoreBackend(packages);
            }
            else
            {
                throw new InvalidOperationException("PPL parser is not initialized!");
            }
        }

        /// <summary>
        /// Maps a PkdErrors value to the text sent with verification results; NotAuthenicated maps
        /// to "CouldntAuthenticate", and codes not listed return "UnknownError".
        /// </summary>
        private string GetPhpErrorMessage (int errorCode)
        {
            switch (errorCode) 
            {
                case (int)PkdErrors.AlreadyCompleted:
                    return "AlreadyCompleted";
                case (int)PkdErrors.BadChecksum:
                    return "BadChecksum";
                case (int)PkdErrors.NotAvailable:
                    return "NotAvailable";
                case (int)PkdErrors.BadParameters:
                    return "BadParameters";
                case (int)PkdErrors.NotAuthenicated:
                    return "CouldntAuthenticate";
                case (int)PkdErrors.NotVerified:
                    return "TransactionNotVerified";
                default:
                    return "UnknownError";
            }
        }

        /// <summary>
        /// Attaches the socket listener only when the queue goes from empty to non-empty, so it is
        /// subscribed once however many entries are pending.
        /// </summary>
        private void AddPendingResponse(MessageResponseHandlers responseHandlers)
        {
            if (_responseQueue.Count == 0)
            {
                _logger.Debug("Not waiting for anything yet, adding handler");
                _socketService.OnMessageReceivedHandler += _socketService_OnMessageReceivedHandler;
            }
            _responseQueue.Add(responseHandlers);
        }

        /// <summary>
        /// Always acts on the head entry: an absent id is ignored, and the entry is dropped only
        /// when its last handler is gone. With an empty queue, reading index 0 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void RemoveHandlerFromCurrentResponse(int commandId)
        {
            var handler = _responseQueue[0];
            if (handler.Handlers.ContainsKey(commandId))
            {
                handler.Handlers.Remove(commandId);
            }

            TryRemoveFromQueue(handler);
            TryStopReceiving();
        }

        private void TryRemoveFromQueue(MessageResponseHandlers responseHandlers)
        {
            if (responseHandlers.Handlers.Count == 0)
            {
                _responseQueue.Remove(responseHandlers);
            }
        }

        private void TryStopReceiving()
        {
            if (_responseQueue.Count == 0)
            {
                _logger.Debug("Received everything I was waiting for, removing handler");
                _socketService.OnMessageReceivedHandler -= _socketService_OnMessageReceivedHandler;
            }
        }

        /// <summary>
        /// A message whose command id is not in the head entry is ignored and not kept, and the
        /// head stays as it was. Example: with [VPP+OTL, PPL] queued, a PPL reply is dropped while
        /// the first entry is still waiting.
        /// </summary>
        private void _socketService_OnMessageReceivedHandler(BinaryServerCommand msg)
        {
            _logger.Debug("Message received - response queue.lengt: " + _responseQueue.Count);
            if (_responseQueue.Count == 0)
            {
                return;
            }

            var currentPendingHandlerList = _responseQueue[0];

            if (currentPendingHandlerList.Handlers.ContainsKey(msg.CommandID))
            {
                // The handler runs before its own id is removed, so a handler that edits the head
                // entry, as waitForVPPResponse does, still finds it in place.
                currentPendingHandlerList.Handlers[msg.CommandID].Invoke(msg);
                RemoveHandlerFromCurrentResponse(msg.CommandID);
            }
        }

        /// <summary>
        /// Detaches the socket listener whatever the queue holds, then removes the same four
        /// payment-service subscriptions that addPaymentListeners added.
        /// </summary>
        public void Dispose()
        {
            _socketService.OnMessageReceivedHandler -= _socketService_OnMessageReceivedHandler;
            _socketService = null;
            _paymentService.OnVerifyPurchase -= _paymentService_OnVerifyPurchase;
            _paymentService.OnFinishTransaction -= _paymentService_OnFinishTransaction;
            _paymentService.OnRequestOTL -= _paymentService_OnRequestOTL;
            _paymentService.OnRequestPPL -= _paymentService_OnRequestPPL;

            _paymentService = null;
            _responseQueue = null;
        }

        #region Nested Types

        /// <summary>
        /// Handlers for one request, keyed by command id; an empty dictionary marks that request as
        /// fully answered.
        /// </summary>
        class MessageResponseHandlers
        {
            public readonly Dictionary<int, Action<BinaryServerCommand>> Handlers = new Dictionary<int, Action<BinaryServerCommand>>();
        }

        #endregion

    }
}

using System;
using Core.Commons.Modularity;
using Core.Logging;

namespace Core.Payment
{
    /// <summary>
    /// The payment module's parts for one store: the store, the payment service over it (mapped
    /// as IPaymentService on Initialize) and the network controller that answers the service's
    /// server requests.
    /// </summary>
    public class PaymentPlatform
    {
        private static readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<PaymentPlatform>();

        private readonly IPaymentShop _shop;
        private readonly Func<IPaymentServiceInternal, INetworkController> _createNetworkController;
        private PaymentService _paymentService;
        private INetworkController _networkController;
        private NetworkSettings _networkSettings;

        public PaymentPlatform(IPaymentShop shop, Func<IPaymentServiceInternal, INetworkController> createNetworkController)
        {
            _shop = shop;
            _createNetworkController = createNetworkController;
        }

        public void Initialize(IDependencyMapper mapper, string moduleName)
        {
            _logger.Debug(moduleName + ": store " + _shop.StoreId);
            _paymentService = new PaymentService(_shop);
            _networkController = _createNetworkController(_paymentService);
            if (_networkSettings != null)
            {
                _networkController.Setup(_networkSettings);
            }
            mapper.Map<IPaymentService>(_paymentService);
        }

        /// <summary>
        /// The platform takes no service of another module: its network controller is made with
        /// what it needs.
        /// </summary>
        public void ResolveModuleDependencies(IDependencyProvider provider, string moduleName)
        {
        }

        /// <summary>
        /// Settings given before Initialize are passed on when the network controller is made.
        /// </summary>
        public void SetNetworkSettings(NetworkSettings networkSettings)
        {
            _networkSettings = networkSettings;
            if (_networkController != null)
            {
                _networkController.Setup(networkSettings);
            }
        }

        public void UnInitialize(IDependencyUnmapper unmapper, string moduleName)
        {
            unmapper.Unmap<IPaymentService>();
        }

        public void OnDestroy()
        {
            if (_networkController != null)
            {
                _networkController.Dispose();
                _networkController = null;
            }
            _shop.Dispose();
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            if (_paymentService != null)
            {
                _paymentService.Pause(pauseStatus);
            }
        }
    }
}

using Core.Commons.Modularity;
using Core.Payment;
using strange.extensions.command.impl;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Starts the payment module after login: its payment service is bound as IPaymentService,
    /// initialized, the game server is asked for the package list, and the product infos that the
    /// store gives for its packages fill the shop model. Each login dispatches
    /// the signal; a context that has the service keeps it. Only one module may exist, so one left
    /// by an earlier context (a restart) is uninitialized first.
    /// </summary>
    public class InitializePaymentCoreModuleCommand : Command
    {
        private static CorePaymentModule module;
        private static InjectionDependencyMapper moduleMapper;

        [Inject]
        public IInjectionBinder InjectionBinder { private get; set; }

        [Inject]
        public ShopModel ShopModel { private get; set; }

        [Inject]
        public UpdatedShopPackagesSignal UpdatedShopPackagesSignal { private get; set; }

        [Inject]
        public MobilePaymentPackageListRequestSignal MobilePaymentPackageListRequestSignal { private get; set; }

        public override void Execute()
        {
            if (InjectionBinder.GetBinding<IPaymentService>() != null)
            {
                return;
            }
            if (module != null)
            {
                module.UnInitialize(moduleMapper);
                module = null;
            }

            moduleMapper = new InjectionDependencyMapper(InjectionBinder);
            module = new CorePaymentModule();
            module.Initialize(moduleMapper);
            module.ResolveModuleDependencies(moduleMapper);

            IPaymentService paymentService = InjectionBinder.GetInstance<IPaymentService>();
            paymentService.OnProductInfosReceived += OnProductInfosReceived;
            // Once the store is ready, the packages on sale are asked from the game server.
            paymentService.Init(success =>
            {
                if (success)
                {
                    MobilePaymentPackageListRequestSignal.Dispatch();
                }
            });
        }

        private void OnProductInfosReceived(IGamePaymentPackage[] packages)
        {
            ShopModel.SetPackages(packages);
            UpdatedShopPackagesSignal.Dispatch();
        }

        /// <summary>
        /// Maps a module's services into the injection binder.
        /// </summary>
        private class InjectionDependencyMapper : IDependencyMapper, IDependencyProvider, IDependencyUnmapper
        {
            private readonly IInjectionBinder binder;

            public InjectionDependencyMapper(IInjectionBinder binder)
            {
                this.binder = binder;
            }

            public void Map<T>(T service)
            {
                binder.Bind<T>().ToValue(service);
            }

            public void Unmap<T>()
            {
                binder.Unbind<T>();
            }
        }
    }
}

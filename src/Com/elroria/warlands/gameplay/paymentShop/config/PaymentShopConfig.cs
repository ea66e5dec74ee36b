using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.network.controller;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.gameplay.paymentShop.config
{
    /// <summary>
    /// The payment shop: the model of the packages on sale, its signals, the opening of the shop
    /// dialog, the buying of a package, the package list asked from the game server and the
    /// mediators of the shop dialog and the HUD's prime time.
    /// </summary>
    public class PaymentShopConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            BindSingleton<ShopModel>(injectionBinder);
            BindSingleton<UpdatedShopPackagesSignal>(injectionBinder);
            BindSingleton<ShopDialogOpenedSignal>(injectionBinder);
            BindSingleton<MobilePaymentPackageListRequestSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            commandBinder.Bind<OpenShopDialogSignal>().To<OpenShopDialogCommand>();
            commandBinder.Bind<BuyPaymentPackageSignal>().To<BuyPaymentPackageCommand>();
            commandBinder.Bind<MobilePaymentPackageListRequestSignal>().To<MobilePaymentPackageListRequestCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            MapServerCommand<MobilePaymentPackageListNetworkResponseCommand>(DataMobileCommandType.MobilePaymentPackageList);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.Bind<PaymentShopDialogView>().To<PaymentShopDialogMediator>();
            mediationBinder.Bind<PrimeTimePanelView>().To<PrimeTimePanelMediator>();
        }
    }
}

using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.network.controller;

namespace com.elroria.warlands.gameplay.paymentShop.config
{
    /// <summary>
    /// The payment shop: the model of the packages on sale, its signals, the opening of the shop
    /// dialog, the buying of a package and the shop dialog's mediator.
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
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.Bind<PaymentShopDialogView>().To<PaymentShopDialogMediator>();
        }
    }
}

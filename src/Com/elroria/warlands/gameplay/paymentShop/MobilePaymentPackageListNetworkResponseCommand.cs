using com.elroria.warlands.gameplay.network.controller;
using Core.Payment;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mobile;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// The game server's payment package list: its packages go to the store for their product
    /// infos, which then fill the shop model (InitializePaymentCoreModuleCommand).
    /// </summary>
    public class MobilePaymentPackageListNetworkResponseCommand : AGameServerMessageCommand<ResponseMobilePaymentPackageListNetwork>
    {
        [Inject]
        public IPaymentService PaymentService { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
#pragma warning disable 612
                PaymentService.GetProductInfosFromStoreBackend(new PaymentPackageListParser().Parse(MessageObject.PackageListJson));
#pragma warning restore 612
            }
        }
    }
}

/*
 * Builds the payment package list request from the payment service's active store and the app's
 * identifier, then sends it as a MobilePaymentPackageList server message with the IgnoreLock lock
 * condition.
 */
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Core.Payment;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mobile;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Asks the game server for the payment packages of the payment service's store; the reply
    /// goes to MobilePaymentPackageListNetworkResponseCommand.
    /// </summary>
    public class MobilePaymentPackageListRequestCommand : Command
    {
        [Inject]
        public IPaymentService PaymentService { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        /// <summary>
        /// The payment service must already be bound when this runs.
        /// InitializePaymentCoreModuleCommand binds it and dispatches the request signal only from
        /// the success callback of the service's Init.
        /// </summary>
        public override void Execute()
        {
            var request = new RequestMobilePaymentPackageListNetwork
            {
                Store = PaymentService.ActiveStoreId,
                PackageName = Application.identifier
            };
            // PaymentShopConfig maps the MobilePaymentPackageList command type to
            // MobilePaymentPackageListNetworkResponseCommand, so the reply is handled there.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MobilePaymentPackageList, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}

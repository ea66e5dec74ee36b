using com.elroria.warlands.tracking.enums;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// Opens the payment shop dialog in front of the others, from wherever the click came (the
    /// gems button, a missing-money check, ...).
    /// </summary>
    public class OpenShopDialogCommand : Command
    {
        [Inject]
        public PaymentShopClickSource ClickSource { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public override void Execute()
        {
            Debug.Log("Opening the payment shop from " + ClickSource);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.ShopDialog, "Default")), DialogPriority.ForceForeground);
        }
    }
}

using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.uiSystem;
using Elroria.Core.Localization;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Source.com.elroria.warlands.account.controller
{
    /// <summary>
    /// Asks the user to restart the app after the stored account changed (erased or switched):
    /// a dialog that cannot be closed otherwise, whose button quits the app.
    /// </summary>
    public class RequestUserAppRestartCommand : Command
    {
        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        public override void Execute()
        {
            var buttons = new List<ConfirmationDialogButtonVO>
            {
                new ConfirmationDialogButtonVO(Localize.Text("general_ok_button"), Application.Quit, false)
            };
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "RequestUserAppRestart"),
                new ConfirmationDialogVO(Localize.Text("account_restartApp_title"), Localize.Text("account_restartApp_desc"), buttons)) { BackButtonCloseable = false },
                DialogPriority.ForceForeground);
        }
    }
}

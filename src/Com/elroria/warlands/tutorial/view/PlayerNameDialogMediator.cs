/*
 * While the name dialog is open, each confirmed name is sent to the server as a name-change
 * request, and the name-change result signal is watched. The listeners added in OnOpen are removed
 * in OnClose, so replies after closing are ignored.
 */
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.tutorial.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// Sends the confirmed name as the rename request; the dialog closes when the reply reports
    /// the rename done (ChangePlayerNameSignal), and stays for another name otherwise.
    /// </summary>
    public class PlayerNameDialogMediator : ADialogMediator<PlayerNameDialogView>
    {
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public ChangePlayerNameSignal ChangePlayerNameSignal { private get; set; }

        protected override void OnOpen()
        {
            View.ConfirmNameEvent += OnConfirmName;
            ChangePlayerNameSignal.AddListener(OnNameChanged);
        }

        protected override void OnClose()
        {
            View.ConfirmNameEvent -= OnConfirmName;
            // If this listener stayed, a later name-change result would still reach OnNameChanged
            // and dispatch a close for a dialog that is no longer open.
            ChangePlayerNameSignal.RemoveListener(OnNameChanged);
        }

        private void OnConfirmName(string name)
        {
            // The request goes out with a LockConditionVO of type Lock, together with the typed
            // name.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerNameChange, new RequestPlayerNameChangeNetwork { NewName = name },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }

        private void OnNameChanged(ChangePlayerNameErrorType result)
        {
            if (result == ChangePlayerNameErrorType.Ok)
            {
                // The identifier is built from the dialog constant and "Default", the same form
                // the account dialog uses when it is opened.
                CloseDialogSignal.Dispatch(new ScreenIdentifier(DialogConstants.PlayerNameDialog, "Default"));
            }
        }
    }
}

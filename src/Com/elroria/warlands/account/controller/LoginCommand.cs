/*
 * Runs once the version check passes and chooses between creating a new account and logging in
 * with the stored one, depending on whether any credential key exists for the selected zone. Both
 * paths only dispatch a signal, and the request commands read the prefs themselves.
 */
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.account.controller
{
    public class LoginCommand : Command
    {
        public LoginCommand()
        {
        }

        [Inject]
        public RequestAccountRegistrationSignal RequestAccountRegistrationSignal { private get; set; }

        [Inject]
        public RequestAccountLoginSignal RequestAccountLoginSignal { private get; set; }

        [Inject]
        public IAccountPrefsProvider AccountPrefsProvider { private get; set; }

        public override void Execute()
        {
            // A partly stored account, for example one with only an email, still takes the login
            // path.
            if (!AccountPrefsProvider.HasLoginKeys)
            {
                // Register Account
                RequestAccountRegistrationSignal.Dispatch();
            }
            else
            {
                // Login with stored Account
                AccountVO account = AccountPrefsProvider.LoadSavedAccount();

                RequestAccountLoginSignal.Dispatch();
            }
        }
    }
}

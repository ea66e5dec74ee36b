/*
 * Carries the chosen server, login name and password, plus a flag to skip confirmation, as one
 * account switch request.
 */
using com.elroria.warlands.gameServer.vos;

namespace com.elroria.warlands.account
{
    public class AccountSwitchVO
    {
        public ServerInstanceVO ServerInstanceVO { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public bool IgnoreConfirmation { get; set; }
    }
}

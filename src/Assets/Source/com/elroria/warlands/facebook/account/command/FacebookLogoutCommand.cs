/*
 * Logs the current user out through the injected Facebook wrapper when executed. The command holds
 * no state of its own.
 */
using com.elroria.warlands.facebook;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Source.com.elroria.warlands.facebook.account.command
{
    public class FacebookLogoutCommand : Command
    {
        [Inject]
        public FacebookWrapper FacebookWrapper { get; set; }

        public override void Execute()
        {
            FacebookWrapper.Logout();
        }

    }
}

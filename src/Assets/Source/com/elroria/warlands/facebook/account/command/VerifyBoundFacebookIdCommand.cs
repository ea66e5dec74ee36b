/*
 * Runs only while a Facebook session is active, and checks that the logged-in Facebook user is the
 * one bound to the game account in the social model. If the user differs, the session is logged
 * out. If it matches, an invite-code generation request is dispatched. When not logged in, the
 * command does nothing.
 */
using com.elroria.warlands.facebook;
using strange.extensions.command.impl;

namespace Assets.Source.com.elroria.warlands.facebook.account.command
{
    public class VerifyBoundFacebookIdCommand : Command
    {

        [Inject]
        public FacebookWrapper FacebookWrapper { get; set; }

        [Inject]
        public SocialModel SocialModel { get; set; }

        [Inject]
        public GenerateInviteCodeRequestSignal GenerateInviteCodeRequestSignal { get; set; }

        public override void Execute()
        {
            if (FacebookWrapper.IsLoggedIn)
            {
                if (SocialModel.BoundFacebookId != FacebookWrapper.CurrentAccessToken.UserId)
                {
                    FacebookWrapper.Logout();
                }
                else
                {
                    GenerateInviteCodeRequestSignal.Dispatch();
                }
            }
        }


    }
}

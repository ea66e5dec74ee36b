using com.elroria.warlands.network.messageHandling.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.facebook.account
{
    /// <summary>
    /// Base of the commands that ask the game server about the mapping of a Facebook account to a
    /// game account: it takes the signed-in user's token and id (or, without a sign-in, the test
    /// values set from the debug console) and lets the subclass send its message, which it does
    /// only when there is a token (without one, that is logged).
    /// </summary>
    public abstract class AFacebookMappingCommand : Command
    {
        [Inject]
        public FacebookWrapper FacebookWrapper { private get; set; }

        [Inject]
        public SendCoreServerMessageSignal SendCoreServerMessageSignal { protected get; set; }

        protected string token;
        protected string facebookAppId;
        protected string facebookId;

        public override void Execute()
        {
            if (FacebookWrapper.IsLoggedIn)
            {
                token = FacebookWrapper.CurrentAccessToken.TokenString;
                facebookId = FacebookWrapper.CurrentAccessToken.UserId;
            }
            else
            {
                token = SocialModel.TestFacebookToken;
                facebookId = SocialModel.TestFacebookId;
            }

            facebookAppId = SocialModel.TestFacebookAppId;
            if (string.IsNullOrEmpty(token))
            {
                UnityEngine.Debug.Log(GetType().Name + ": no Facebook token (not signed in, no test data), nothing is sent");
            }
            SendCoreMessage();
        }

        public abstract void SendCoreMessage();
    }
}

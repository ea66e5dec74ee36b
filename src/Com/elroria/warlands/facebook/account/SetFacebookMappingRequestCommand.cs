/*
 * Asks the game server to bind the current Facebook user to the logged-in account, sending token,
 * app id and Facebook id with a lock condition. Nothing is sent when the token is empty.
 */
using com.elroria.warlands.facebook;
using Com.Quabeto.Core.Protocol.Facebook;
using Gen.Protocol;

namespace com.elroria.warlands.facebook.account
{
    public class SetFacebookMappingRequestCommand : AFacebookMappingCommand
    {
        public override void SendCoreMessage()
        {
            if (!string.IsNullOrEmpty(token))
            {
                var data = new FacebookSetMappingRequestMsg();
                data.FacebookToken = token;
                data.FacebookAppId = facebookAppId;
                data.FacebookId = facebookId;
                SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.FacebookSetMappingLogic, data, new network.messageHandling.LockConditionVO(network.messageHandling.GameLockBehaviourType.Lock));
            }
        }
    }
}

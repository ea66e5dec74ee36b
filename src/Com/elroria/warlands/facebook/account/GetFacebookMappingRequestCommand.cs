/*
 * Sends a get-mapping request for the current Facebook user to the game server through the core
 * message signal, with a lock condition. Token, app id and Facebook id come from the base class.
 * Nothing is sent when the token is empty.
 */
using com.elroria.warlands.facebook;
using Com.Quabeto.Core.Protocol.Facebook;
using Gen.Protocol;

namespace com.elroria.warlands.facebook.account
{
    public class GetFacebookMappingRequestCommand : AFacebookMappingCommand
    {
        public override void SendCoreMessage()
        {
            if (!string.IsNullOrEmpty(token))
            {
                var data = new FacebookGetMappingRequestMsg();
                data.FacebookToken = token;
                data.FacebookAppId = facebookAppId;
                data.FacebookId = facebookId;
                SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.FacebookGetMappingLogic, data, new network.messageHandling.LockConditionVO(network.messageHandling.GameLockBehaviourType.Lock));
            }
        }
    }
}

using Com.Quabeto.Core.Protocol.Facebook;
using com.elroria.warlands.network.messageHandling;
using Gen.Protocol;

namespace com.elroria.warlands.facebook.account
{
    /// <summary>
    /// Asks the game server to delete the mapping of this game account to its Facebook account
    /// (the request names no account: the server takes the logged-in one), as the other mapping
    /// requests only with a Facebook token.
    /// </summary>
    public class DeleteFacebookMappingRequestCommand : AFacebookMappingCommand
    {
        public override void SendCoreMessage()
        {
            if (!string.IsNullOrEmpty(token))
            {
                SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.FacebookDeleteMappingLogic, new FacebookDeleteMappingRequestMsg(), new LockConditionVO(GameLockBehaviourType.Lock));
            }
        }
    }
}

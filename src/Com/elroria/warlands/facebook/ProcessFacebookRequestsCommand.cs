using Com.Quabeto.Core.Protocol.Invite;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using strange.extensions.command.impl;

namespace com.elroria.warlands.facebook
{
	/// <summary>
	/// Processes the player's Facebook requests: a friend invite is accepted by sending its token
	/// to the server as the player's invite code. Reading the requests needs a signed-in Facebook
	/// session, which the sign-in stand-in never has, so only the accepting step is here; the
	/// debug console calls it with a token.
	/// </summary>
	public class ProcessFacebookRequestsCommand : Command
	{
		public static void TestAcceptFriendInvite(string token, SendCoreServerMessageSignal sender)
		{
			var data = new SetInviteCodeRequestMsg();
			data.InviteCode = token;
			sender.Dispatch(WLMobileCoreCommand.SetInviteCode, data, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}

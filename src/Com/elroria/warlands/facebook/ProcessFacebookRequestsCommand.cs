using System.Collections.Generic;
using Com.Quabeto.Core.Protocol.Invite;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Facebook.Unity;
using Gen.Protocol;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.facebook
{
	/// <summary>
	/// Processes the player's Facebook requests (CheckFacebookRequestsSignal): they are read from
	/// the signed-in user's Graph API, and each friend invite is accepted by sending its token (the
	/// request's data) to the server as the player's invite code. Without a sign-in the Graph API
	/// answers with an error, which is logged. The debug console accepts a token directly.
	/// </summary>
	public class ProcessFacebookRequestsCommand : Command
	{
		[Inject]
		public SendCoreServerMessageSignal SendCoreServerMessageSignal { private get; set; }

		public override void Execute()
		{
			FB.API("/me/apprequests", HttpMethod.GET, OnRequestsRead);
		}

		private void OnRequestsRead(IGraphResult result)
		{
			if (!string.IsNullOrEmpty(result.Error))
			{
				Debug.Log("ProcessFacebookRequestsCommand: the Facebook requests were not read: " + result.Error);
				return;
			}
			foreach (object entry in result.ResultList ?? new List<object>())
			{
				var request = entry as IDictionary<string, object>;
				object token;
				if (request != null && request.TryGetValue("data", out token) && token is string)
				{
					TestAcceptFriendInvite((string)token, SendCoreServerMessageSignal);
				}
			}
		}

		public static void TestAcceptFriendInvite(string token, SendCoreServerMessageSignal sender)
		{
			var data = new SetInviteCodeRequestMsg();
			data.InviteCode = token;
			sender.Dispatch(WLMobileCoreCommand.SetInviteCode, data, new LockConditionVO(GameLockBehaviourType.Lock));
		}
	}
}

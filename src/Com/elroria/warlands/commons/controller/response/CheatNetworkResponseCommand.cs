using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cheats;
using UnityEngine;

namespace com.elroria.warlands.commons.controller.response
{
	/// <summary>
	/// Logs the server's answer to a cheat sent from the debug console.
	/// </summary>
	public class CheatNetworkResponseCommand : AGameServerMessageCommand<ResponseCheatNetwork>
	{
		public override void HandleResponse()
		{
			Debug.Log("Cheat " + MessageObject.CheatCommand + ": " + MessageObject.Message);
		}
	}
}

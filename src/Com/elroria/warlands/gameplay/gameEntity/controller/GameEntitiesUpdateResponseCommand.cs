/*
 * Handles ResponseEntityUpdateNetwork messages from the game server; HandleResponse is empty, so
 * this command adds nothing beyond what its base message command does.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using com.elroria.warlands.gameplay.network.controller;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
	public class GameEntitiesUpdateResponseCommand : AGameServerMessageCommand<ResponseEntityUpdateNetwork>
	{
		public GameEntitiesUpdateResponseCommand() : base() {}

        public override void HandleResponse()
        {
        }
	}
}

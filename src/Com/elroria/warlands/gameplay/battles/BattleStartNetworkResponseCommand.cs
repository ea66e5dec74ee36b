/*
 * Handles the start-battle reply; HandleResponse is empty, so this command adds no handling of its
 * own.
 */
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.battles {

	public class BattleStartNetworkResponseCommand : AGameServerMessageCommand<ResponseStartBattleNetwork> {
		public override void HandleResponse() {
		}
	}
}

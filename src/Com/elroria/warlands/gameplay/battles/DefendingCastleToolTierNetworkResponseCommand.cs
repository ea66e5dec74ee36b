/*
 * Handles the reply to setting the defending castle's tool tier; HandleResponse is empty, so
 * nothing further happens here.
 */
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.battles {
	public class DefendingCastleToolTierNetworkResponseCommand : AGameServerMessageCommand<ResponseSetDefendingCastleToolTierNetwork> {
		public override void HandleResponse() {
		}
	}
}

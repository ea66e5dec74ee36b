/*
 * Maps the private offer action server response to a handler whose HandleResponse makes no
 * changes, so the message has no local effect.
 */
using com.elroria.warlands.gameplay.network.controller;

namespace com.elroria.warlands.privateOfferSystem.controller.response
{
    public class PrivateOfferActionNetworkResponseCommand : AGameServerMessageCommand<Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponsePrivateOfferActionNetwork>
    {
		public PrivateOfferActionNetworkResponseCommand()
		{
		}

		public override void HandleResponse()
		{
        }
    }
}

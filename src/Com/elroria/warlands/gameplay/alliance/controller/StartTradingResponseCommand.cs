using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Applies the entity updates of a started trade (the resources leave the own area); the
    /// trading tab's callback then reads the trading time.
    /// </summary>
    public class StartTradingResponseCommand : AGameServerMessageCommand<ResponseStartTradingNetwork>
    {
        public override void HandleResponse()
        {
        }
    }
}

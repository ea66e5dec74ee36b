using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Applies the entity updates of a trade that arrived at once (the resources reach the
    /// member's area).
    /// </summary>
    public class SkipTradingResponseCommand : AGameServerMessageCommand<ResponseSkipTradingNetwork>
    {
        public override void HandleResponse()
        {
        }
    }
}

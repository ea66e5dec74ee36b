using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.preferences.controller
{
    /// <summary>
    /// The server's answer to a preference save. The local copy is already written, so there is
    /// nothing to do beyond the base command's warning for a status other than OK.
    /// </summary>
    public class SavePrefsToServerResponseCommand : AGameServerMessageCommand<ResponseSavePlayerPrefsNetwork>
    {
        public override void HandleResponse()
        {
        }
    }
}

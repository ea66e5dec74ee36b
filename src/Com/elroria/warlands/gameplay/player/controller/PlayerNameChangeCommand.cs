using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.gameplay.player.controller
{
    /// <summary>
    /// An accepted rename gives the own player its new name; a refused one keeps the old.
    /// </summary>
    public class PlayerNameChangeCommand : AGameServerMessageCommand<ResponsePlayerNameChangeNetwork>
    {
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK
                || GameEntityModel.OwnPlayer == null || GameEntityModel.OwnPlayer.PlayerData == null)
            {
                return;
            }

            DataIPlayerCommonViewNetwork playerData = GameEntityModel.OwnPlayer.PlayerData;
            playerData.Name = MessageObject.NewName;
            GameEntityModel.OwnPlayer.PlayerData = playerData;
        }
    }
}

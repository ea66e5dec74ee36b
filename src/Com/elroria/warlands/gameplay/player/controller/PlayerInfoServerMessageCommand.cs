using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;

namespace com.elroria.warlands.gameplay.player.controller
{
    /// <summary>
    /// Applies a player info reply to the player's entity (made by the reply's entity updates):
    /// its common data, pay flag, unit levels and areas, and the kingdom of each known area. A
    /// reply that is not OK, or for a player the model does not hold, changes nothing.
    /// </summary>
    public class PlayerInfoServerMessageCommand : AGameServerMessageCommand<ResponsePlayerInfoNetwork>
    {
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.CommonPlayerData == null)
            {
                return;
            }

            PlayerEntity player = GameEntityModel.GetPlayer(MessageObject.CommonPlayerData.PlayerId);
            if (player == null)
            {
                return;
            }

            player.PlayerData = MessageObject.CommonPlayerData;
            player.IsPayUser = MessageObject.PayUser;
            if (MessageObject.UnitPlayerData != null)
            {
                player.SoldierLevels = MessageObject.UnitPlayerData.SoldierLevels;
                player.ToolLevels = MessageObject.UnitPlayerData.ToolLevels;
            }

            if (MessageObject.Areas != null)
            {
                player.AreaIds = MessageObject.Areas.ConvertAll(info => info.AreaId);
                foreach (DataIAreaBasicInfoViewNetwork info in MessageObject.Areas)
                {
                    AreaEntity area = GameEntityModel.GetArea(info.AreaId);
                    if (area != null)
                    {
                        area.MapId = info.MapId;
                    }
                }
            }
        }
    }
}

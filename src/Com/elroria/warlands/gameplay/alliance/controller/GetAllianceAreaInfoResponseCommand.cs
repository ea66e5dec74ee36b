using System.Collections.Generic;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Stores the storage capacities of a member's castles (per kingdom: capacity item id and
    /// value) in the castles of the world map, where the trading tab reads them; the trading tab's
    /// callback then refreshes its rows.
    /// </summary>
    public class GetAllianceAreaInfoResponseCommand : AGameServerMessageCommand<ResponseGetAllianceAreaInfoNetwork>
    {
        [Inject]
        public CastleModel CastleModel { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }
            PlayerEntity player = GameEntityModel.GetPlayer(MessageObject.TargetPlayerId);
            SetValues(CastleModel.FindKingdomCastle(player, KingdomType.MainKingdom), MessageObject.StorageCapacityMainKingdom);
            SetValues(CastleModel.FindKingdomCastle(player, KingdomType.IceKingdom), MessageObject.StorageCapacityIceKingdom);
            SetValues(CastleModel.FindKingdomCastle(player, KingdomType.SwampKingdom), MessageObject.StorageCapacitySwampKingdom);
        }

        private static void SetValues(CastleVO castle, List<DataIntegerTupleNetwork> capacities)
        {
            if (castle == null)
            {
                return;
            }
            foreach (DataIntegerTupleNetwork capacity in capacities)
            {
                castle.SetValue(capacity.Value1, capacity.Value2);
            }
        }
    }
}

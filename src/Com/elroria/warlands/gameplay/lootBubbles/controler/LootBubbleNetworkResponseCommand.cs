/*
 * Handles the server's loot bubble response. On an OK status it copies the loot tuples into an
 * item ID to amount dictionary, converts the message position to a game coordinate, and dispatches
 * GenerateLootBubbleSignal with a new LootBubbleVO carrying the rewarded entity ID. Any other
 * status, or a response with no loot, dispatches nothing.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.lootBubbles.signals;
using com.elroria.warlands.gameplay.lootBubbles.vo;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.lootBubbles.controler
{
    public class LootBubbleNetworkResponseCommand : AGameServerMessageCommand<ResponseLootBubblesNetwork>
    {
        [Inject]
        public GenerateLootBubbleSignal GenerateLootBubbleSignal { private get; set; }
        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }
        [Inject]
        public BattleModel BattleModel { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                var lootedResources = GetLootedResources();

                if (lootedResources.Count == 0)
                {
                    return;
                }

                var lootInfo = new LootBubbleVO(lootedResources, TerrainDataModel.ConvertToGameCoordinate(MessageObject.Position).Position, MessageObject.RewardedEntityId, 0f);

                GenerateLootBubbleSignal.Dispatch(lootInfo);
            }
        }

        /// <summary>
        /// Value1 is the key and Value2 the amount. Dictionary.Add throws if the same item ID
        /// appears twice in one message.
        /// </summary>
        private Dictionary<int, int> GetLootedResources()
        {
            var lootMessage = new Dictionary<int, int>();
            for (int i = 0; i < MessageObject.Loot.Count; i++)
            {
                DataIntegerTupleNetwork loot = MessageObject.Loot[i];
                lootMessage.Add(loot.Value1, loot.Value2);
            }
            return lootMessage;
        }
    }
}

/*
 * Merges an NPC full-view reply into the client models. Entries on other maps are skipped. Boss
 * monsters and villains go through the shared INPCModel interface to their own models, and other
 * types are ignored. Each handled NPC is updated or created, placed on the map grid if it is in
 * the current kingdom, and announced by signal. A ring-menu refresh is dispatched once if any NPC
 * stands on the last clicked coordinates.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapNpcsFullViewNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapNpcsFullViewNetwork>
    {
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public VillainModel VillainModel { get; set; }

        [Inject]
        public BossMonsterModel BossMonsterModel { get; set; }

        [Inject]
        public TerrainDataModel TerrainDataModel { get; set; }

        [Inject]
        public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { get; set; }
        
        [Inject]
        public UpdateNpcNetworkSignal UpdateNpcNetworkSignal { get; set; }

        /// <summary>
        /// Reset for each successful reply and OR-ed with each NPC's result.
        /// </summary>
        private bool forceRingMenuUpdate;

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            forceRingMenuUpdate = false;

            foreach (Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork entry in MessageObject.WorldMapNpcs)
            {
                if (entry.Position.MapId != GameEntityModel.CurrentMapId)
                {
                    continue;
                }

                // Only BOSS_MONSTER and VILLAIN have cases; other entity types fall through with
                // no effect.
                switch (entry.Type.Value)
                {
                    case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
                        // |= still calls UpdateNpc for every entry after an earlier match.
                        forceRingMenuUpdate |= UpdateNpc(entry, BossMonsterModel);
                        break;
                    case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
                        forceRingMenuUpdate |= UpdateNpc(entry, VillainModel);
                        break;
                }
            }

            if (forceRingMenuUpdate)
            {
                ForceUpdateRingMenuButtonsSignal.Dispatch();
            }
        }

        /// <summary>
        /// Works for either NPC model; the terrain coordinate converter is handed over as a
        /// delegate for both the update and the create path.
        /// </summary>
        private bool UpdateNpc(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork npcData, INPCModel npcModel)
        {
            NpcVO npcVO = npcModel.GetWorldObject(GameEntityModel.CurrentKingdomType, npcData.EntityId);

            if (npcVO != null)
            {
                npcVO.Update(npcData, TerrainDataModel.ConvertToGameCoordinate);
            }
            else
            {
                npcVO = NpcVO.CreateFromFullViewNetwork(npcData, TerrainDataModel.ConvertToGameCoordinate);
                npcModel.AddWorldObject(npcVO);
            }

            // Only NPCs of the current kingdom are written to the grid, but the signal below is
            // dispatched for every handled NPC.
            if (npcVO.KingdomType == GameEntityModel.CurrentKingdomType)
            {
                WorldMapObjectModel.Update(npcVO.Identifier, npcVO.Position);
            }

            UpdateNpcNetworkSignal.Dispatch(npcVO);

            // Returns true when the NPC is on the last clicked coordinates, which marks the ring
            // menu for a refresh.
            return npcVO.Position == WorldMapObjectModel.LastCoordinatesClicked;
        }
    }
}

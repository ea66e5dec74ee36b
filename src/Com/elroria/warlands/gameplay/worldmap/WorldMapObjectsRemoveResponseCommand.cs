/*
 * Handles the server's reply listing removed objects for one map. Each entity token is routed by
 * its type to the model that holds that kind of object. For the kingdom currently shown, the
 * object also leaves the object grid. Treasures also raise a view signal, and battles are passed
 * on by id to the battle removal signal. Token types without a case here are skipped.
 */
using com.elroria.warlands.battle;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Takes the named objects of the reply's map off the object grid and out of their models; a
    /// removed treasure is also taken off the map's view.
    /// </summary>
    public class WorldMapObjectsRemoveResponseCommand : AGameServerMessageCommand<ResponseWorldMapObjectsRemovedNetwork>
    {
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public CastleModel CastleModel { get; set; }

        [Inject]
        public HeroModel HeroModel { get; set; }

        [Inject]
        public VillainModel VillainModel { get; set; }

        [Inject]
        public BossMonsterModel BossMonsterModel { get; set; }

        [Inject]
        public OutpostModel OutpostModel { get; set; }

        [Inject]
        public TreasuresModel TreasuresModel { get; set; }

        [Inject]
        public RemoveTreasureNetworkSignal RemoveTreasureNetworkSignal { get; set; }

        [Inject]
        public BattleRemoveSignal BattleRemoveSignal { get; set; }

        public override void HandleResponse()
        {
            // A reply with any status other than OK changes nothing.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            // The reply's map id is read as the kingdom, so the removals go to that kingdom's
            // entries in each model.
            KingdomType kingdomType = (KingdomType)MessageObject.MapId;
            foreach (DataEntityTokenNetwork token in MessageObject.EntityTokens)
            {
                switch (token.EntityType.Value)
                {
                    // Area tokens are handled as castles and go to the castle model.
                    case DataEntityTypeNetwork.DataEntityTypeType.AREA: Remove(CastleModel, kingdomType, token.EntityId); break;
                    case DataEntityTypeNetwork.DataEntityTypeType.HERO: Remove(HeroModel, kingdomType, token.EntityId); break;
                    case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN: Remove(VillainModel, kingdomType, token.EntityId); break;
                    case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER: Remove(BossMonsterModel, kingdomType, token.EntityId); break;
                    case DataEntityTypeNetwork.DataEntityTypeType.OUTPOST: Remove(OutpostModel, kingdomType, token.EntityId); break;
                    case DataEntityTypeNetwork.DataEntityTypeType.TREASURE: RemoveTreasure(kingdomType, token.EntityId); break;
                    // Battles have no model here; only their id is dispatched.
                    case DataEntityTypeNetwork.DataEntityTypeType.BATTLE: BattleRemoveSignal.Dispatch(token.EntityId); break;
                }
            }
        }

        private void RemoveTreasure(KingdomType kingdomType, int id)
        {
            // The treasure is fetched before Remove takes it out of the model, so the signal below
            // can still be given the object. An unknown id yields null, and then no signal is
            // sent.
            TreasureVO treasure = TreasuresModel.GetWorldObject(kingdomType, id);
            Remove(TreasuresModel, kingdomType, id);
            if (treasure != null)
            {
                RemoveTreasureNetworkSignal.Dispatch(treasure);
            }
        }

        private void Remove<T>(AWorldmapModel<T> model, KingdomType kingdomType, int id) where T : AWorldmapObject
        {
            // An id the model doesn't know ends here, so a duplicate or late token does nothing.
            T worldObject = model.GetWorldObject(kingdomType, id);
            if (worldObject == null)
            {
                return;
            }
            // The object grid is changed only when the reply's kingdom is the current one. Objects
            // of other kingdoms leave only their model.
            if (kingdomType == GameEntityModel.CurrentKingdomType)
            {
                WorldMapObjectModel.Remove(worldObject.Identifier, worldObject.Position);
            }
            // The model entry is dropped last, after the grid has been given the object's
            // identifier and position.
            model.RemoveWorldObject(kingdomType, id);
        }
    }
}

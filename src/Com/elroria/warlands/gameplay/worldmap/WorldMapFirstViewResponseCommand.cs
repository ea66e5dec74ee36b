/*
 * Builds the client world-map state from the first world-map view reply. It clears the current
 * kingdom's castle, outpost, villain, boss and hero models, then merges battles, heroes, movements
 * and treasures and marks which heroes and treasures are visible. Next it loads the kingdom's
 * world-map definition asset asynchronously and keeps the command alive with Retain. The load
 * callback initializes the terrain and places all castles, outposts, treasures and heroes on the
 * map grid. It then broadcasts the selected hero, requests the small view around the own castle if
 * the world map isn't restricted, and signals that scene server data is loaded.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.formulas;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.restriction;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public sealed class WorldMapFirstViewResponseCommand : AGameServerMessageCommand<ResponseWorldMapFirstViewNetwork>
    {
        /// <summary>
        /// Attribute key passed to GetIntValue to read an own hero's base sight radius.
        /// </summary>
        private const int NET_AP_ExposeRadiusFog = 101100014;

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        [Inject]
        public HeroModel HeroModel { private get; set; }

        [Inject]
        public CastleModel CastleModel { private get; set; }

        [Inject]
        public OutpostModel OutpostModel { private get; set; }

        [Inject]
        public TreasuresModel TreasuresModel { get; set; }

        [Inject]
        public FormulaHonorableOpponents FormulaHonorableOpponents{ get; set; }

        [Inject]
        public VillainModel VillainModel { private get; set; }

        [Inject]
        public BossMonsterModel BossMonsterModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { get; set; }

        [Inject]
        public SceneInitServerDataIsLoadedSignal SceneInitServerDataIsLoadedSignal { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public HeroFactory HeroFactory { private get; set; }

        [Inject]
        public FogOfWarCalculation FogOfWarCalculation { private get; set; }

        [Inject]
        public IWorldMapDataService WorldMapDataService { private get; set; }

        [Inject]
        public ChangeSelectedHeroSignal ChangeSelectedHeroSignal { private get; set; }

        [Inject]
        public BattleModel BattleModel { get; set; }

        [Inject]
        public BattleVOFactory BattleVOFactory { get; set; }

        [Inject]
        public AttackWarningDataProvider AttackWarningDataProvider { private get; set; }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        [Inject]
        public WorldMapChunkObjectSmallViewNetworkRequestSignal SmallViewNetworkRequestSignal { get; set; }

        public override void HandleResponse()
        {
            // Treasures are not cleared here; HandleTreasures only adds treasures that are not
            // known yet.
            CleanupWorldObjectModels();

            // Must run before HandleHeroes, because AddBattleHeroes appends battle participants to
            // MessageObject.Heroes so that they are processed as heroes too.
            UpdateBattleData();

            AreaEntity ownActiveArea = GameEntityModel.OwnActiveArea;

            HandleHeroes(ownActiveArea);
            HandleMovements();
            HandleTreasures();

            UpdateVisibleStateOfHeroes();
            UpdateVisibleStateOfTreasures();

            LoadTerrainData();
        }

        /// <summary>
        /// A new selection is needed when no hero is selected, or when the selected hero is the one
        /// in the cave while the cave timer is still above zero. The first listed hero that is not
        /// that cave hero then gets selected; for heroes [7, 9] with hero 7 in the cave and a timer
        /// of 30, hero 9 is selected.
        /// </summary>
        private void HandleHeroes(AreaEntity ownActiveArea)
        {
            // a hero should be selected, if there isn't currently one we will select the first hero of the response list
            bool checkSelectedProbablyNew;

            if (ownActiveArea.SelectedHeroEntityId == ownActiveArea.HeroInCaveID && ownActiveArea.CaveCollectionTimer > 0)
            {
                checkSelectedProbablyNew = true;
            }
            else
            {
                checkSelectedProbablyNew = ownActiveArea.SelectedHero() == null;
            }

            for (int i = 0; i < MessageObject.Heroes.Count; i++)
            {
                DataWorldMapHeroNetwork hero = MessageObject.Heroes[i];

                HeroVO heroVo = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, hero.EntityId);
                if (heroVo != null)
                {
                    // The name is localized only for heroes that already have a VO. Because hero
                    // is the same list element, UpdateHeroVO receives the localized name.
                    MessageObject.Heroes[i].Name = HeroFactory.LocalizeHeroName(MessageObject.Heroes[i].Name);
                    heroVo.UpdateHeroVO(hero, TerrainDataModel.ConvertToGameCoordinate(hero.Position).Position);

                    if (heroVo.IsOwn)
                    {
                        AGameEntity heroEntity = GameEntityModel.GetGameEntity(new GameEntityToken(heroVo.ID, DataEntityTypeClient.DataEntityTypeType.HERO));
                        // Sight radius is the base attribute plus a terrain modifier for the
                        // hero's tile; a base of 3 and a modifier of -1 give 2.
                        int sightRadius = heroEntity.GetIntValue(NET_AP_ExposeRadiusFog);
                        TerrainType terrainType = TerrainDataModel.GetTerrainType(heroVo.Position);
                        heroVo.SightRadius = sightRadius + BalancingXmlModel.GetSightRadiusModifier(terrainType);
                    }
                }
                else
                {
                    // Newly created heroes skip the name localization and sight-radius steps
                    // above.
                    heroVo = HeroFactory.CreateHeroVO(hero);
                    HeroModel.AddWorldObject(heroVo);
                }

                // The honor percentage is computed for every hero, but IsHonorable is set only for
                // other players' heroes, and only when the result is Full.
                double percentage = FormulaHonorableOpponents.HonorPercentageForOwnPlayerAsAttacker(heroVo.Honor, heroVo.PlayerLevel);
                if (!heroVo.IsOwn)
                {
                    heroVo.IsHonorable = FormulaHonorableOpponents.GetHonorResultStatus(percentage) == HonorGainType.Full;
                }

                // select hero
                if (checkSelectedProbablyNew)
                {
                    if (!(hero.EntityId == ownActiveArea.HeroInCaveID && ownActiveArea.CaveCollectionTimer > 0))
                    {
                        // check no longer needed, a hero is selected now
                        ownActiveArea.SetSelectedHero(hero.EntityId);
                        checkSelectedProbablyNew = false;
                    }
                }

                // The battle position is stored only when a battle for this hero exists;
                // InitHeroes later places these heroes at that coordinate.
                if (heroVo.IsInBattle)
                {
                    BattleVO battleVO;
                    if (BattleModel.GetBattleVoByHeroId(heroVo.ID, out battleVO))
                    {
                        heroVo.IsDefenderInCurrentBattle = BattleModel.IsHeroDefending(heroVo.ID);
                        heroVo.CurrentBattlePosition = battleVO.Coordinate.Position;
                    }
                }
            }
        }

        /// <summary>
        /// Movements of heroes without a VO are dropped. A missing start position falls back to the
        /// moving object's current position before the movement VO is built.
        /// </summary>
        private void HandleMovements()
        {
            for (int i = 0; i < MessageObject.Movements.Count; i++)
            {
                DataIWorldMapMovementViewNetwork movement = MessageObject.Movements[i];

                HeroVO heroVo = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, movement.MovableWorldMapObject.EntityId);
                if (heroVo != null)
                {
                    if (movement.StartPosition == null)
                    {
                        movement.StartPosition = movement.MovableWorldMapObject.Position;
                    }

                    heroVo.Movement = HeroFactory.CreateMovementVO(movement, heroVo.Position);
                }
            }
        }

        /// <summary>
        /// Only unknown treasures are created; an existing treasure keeps its stored position and
        /// kingdom.
        /// </summary>
        private void HandleTreasures()
        {
            for (int i = 0; i < MessageObject.Treasures.Count; i++)
            {
                DataITreasureNetwork treasure = MessageObject.Treasures[i];
                TreasureVO treasureVo = TreasuresModel.GetWorldObject(GameEntityModel.CurrentKingdomType, treasure.EntityId);

                if (treasureVo == null)
                {
                    treasureVo = new TreasureVO(treasure.EntityId);

                    treasureVo.Position = TerrainDataModel.ConvertToGameCoordinate(treasure.Position).Position;
                    // The map id cast to KingdomType decides which kingdom's collection the
                    // treasure belongs to.
                    treasureVo.KingdomType = (KingdomType)treasure.Position.MapId;

                    TreasuresModel.AddWorldObject(treasureVo);
                }
            }
        }

        private void UpdateBattleData()
        {
            for (int i = 0; i < MessageObject.Battles.Count; i++)
            {
                DataBattleNetwork battleData = MessageObject.Battles[i];

                BattleModel.UpdateBattle(BattleVOFactory.CreateBattle(battleData));
                AddBattleHeroes(battleData);
            }
            // Runs once after all battles are merged, so the warnings reflect the full battle
            // model.
            AttackWarningDataProvider.CreateWarningEntriesFromBattleVOsInBattleModel();
        }

        private void AddBattleHeroes(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork battle)
        {
            UpdateHero(battle.MainAttacker);
            UpdateHero(battle.MainDefenderHero);

            for (int i = 0; i < battle.AttackSupporters.Count; i++)
            {
                UpdateHero(battle.AttackSupporters[i]);
            }

            for (int i = 0; i < battle.DefenseSupporters.Count; i++)
            {
                UpdateHero(battle.DefenseSupporters[i]);
            }
        }

        /// <summary>
        /// Skips null participants and heroes already in the list, so a hero in several battles or
        /// roles is added only once.
        /// </summary>
        private void UpdateHero(DataWorldMapHeroNetwork hero)
        {
            if (hero != null && !MessageObject.Heroes.Contains(hero))
            {
                MessageObject.Heroes.Add(hero);
            }
        }

        private void LoadTerrainData()
        {
            // Keeps the command alive during the asynchronous asset load; Release is called at the
            // end of OnWorldMapDefinitionLoaded.
            Retain();

            // load WorldMapDefinition:
            AssetProvider.Instance.GetAsset<TextAsset>(WorldMapDefinitionAssetName, OnWorldMapDefinitionLoaded);
        }

        private void CleanupWorldObjectModels()
        {
            KingdomType kingdomType = GameEntityModel.CurrentKingdomType;

            CastleModel.Clear(kingdomType);
            OutpostModel.Clear(kingdomType);
            VillainModel.Clear(kingdomType);
            BossMonsterModel.Clear(kingdomType);
            HeroModel.Clear(kingdomType);
        }

        private void UpdateVisibleStateOfHeroes()
        {
            List<HeroVO> heroVoList = HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            for (int i = 0; i < heroVoList.Count; i++)
            {
                HeroVO hero = heroVoList[i];
                // A hero's visibility comes from the fog-of-war calculation on the whole hero VO.
                hero.InFieldOfView = FogOfWarCalculation.IsHeroVisible(heroVoList[i]);
            }
        }

        private void UpdateVisibleStateOfTreasures()
        {
            List<TreasureVO> treasureVoList = TreasuresModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            foreach (TreasureVO treasure in treasureVoList)
            {
                // A treasure is visible exactly when its tile is not under fog of war.
                treasure.InFieldOfView = !FogOfWarCalculation.IsInFogOfWar(treasure.Position);
            }
        }

        private void OnWorldMapDefinitionLoaded(TextAsset textAsset)
        {
            // A missing asset is logged and the method returns early, skipping map setup and the
            // loaded signal.
            if (textAsset == null)
            {
                Debug.LogException(new System.Exception("Failed to load world map config from " + WorldMapDefinitionAssetName));
                return;
            }

            // The terrain must be initialized before InitWorldMapModel, which sizes the grid from
            // TerrainDataModel.WorldSize.
            TerrainDataModel.Initialize(WorldMapDataService.LoadBinaryDefinition(textAsset.bytes));

            InitWorldMapModel();
            
            // as soon as the player is known (which is sent in the first view) the smallview network command is dispatched
            // this will load the area around the player castle
            if (!FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.EnterWorldMap))
            {
                // The own castle is looked up by the active area's entity id, and its position
                // becomes the centre of the small-view request.
                IntVector2 castleLocation = CastleModel.GetWorldObject(GameEntityModel.OwnActiveArea.KingdomType, GameEntityModel.OwnActiveArea.GameEntityToken.EntityId).Position;
                SmallViewNetworkRequestSignal.Dispatch(castleLocation);    
            }

            SceneInitServerDataIsLoadedSignal.Dispatch();

            Release();
        }

        private void InitWorldMapModel()
        {
            WorldMapObjectModel.Init(TerrainDataModel.WorldSize.x, TerrainDataModel.WorldSize.y);

            InitCastles();
            InitOutposts();
            InitTreasures();
            InitHeroes();

            // Broadcasts the selection chosen in HandleHeroes, after every object has been placed
            // on the grid.
            SelectHeroChange();
        }

        private void InitHeroes()
        {
            List<HeroVO> heroList = HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);

            for (int i = 0; i < heroList.Count; i++)
            {
                HeroVO hero = heroList[i];
                // Heroes in battle are placed at the battle coordinate instead of their own
                // position.
                UpdateWorldMapModel(hero, hero.IsInBattle ? hero.CurrentBattlePosition : hero.Position);
            }
        }

        private void InitCastles()
        {
            List<CastleVO> castleVoList = CastleModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            
            for (int i = 0; i < castleVoList.Count; i++)
            {
                CastleVO castle = castleVoList[i];
                UpdateWorldMapModel(castle, castle.Position);
            }
        }

        private void InitOutposts()
        {
            List<OutpostVO> outpostList = OutpostModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);

            for (int i = 0; i < outpostList.Count; i++)
            {
                OutpostVO outpost = outpostList[i];
                UpdateWorldMapModel(outpost, outpost.Position);
            }
        }

        private void InitTreasures()
        {
            List<TreasureVO> treasureList = TreasuresModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);

            for (int i = 0; i < treasureList.Count; i++)
            {
                TreasureVO treasure = treasureList[i];
                UpdateWorldMapModel(treasure, treasure.Position);
            }
        }

        private void SelectHeroChange()
        {
            int selectedHeroId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            ChangeSelectedHeroSignal.Dispatch(selectedHeroId);
        }

        /// <summary>
        /// Objects of other kingdoms are not written to the grid.
        /// </summary>
        private void UpdateWorldMapModel(AWorldmapObject worldmapObject, IntVector2 position)
        {
            if (worldmapObject.KingdomType == GameEntityModel.CurrentKingdomType)
            {
                WorldMapObjectModel.Update(worldmapObject.Identifier, position);
            }
        }

        /// <summary>
        /// The asset name is the own area's kingdom type with WithoutLimbo applied and
        /// "_definition" appended.
        /// </summary>
        private string WorldMapDefinitionAssetName { get { return GameEntityModel.OwnActiveArea.KingdomType.WithoutLimbo() + "_definition"; } }
    }
}

/*
 * Connects the loot bubble panel view to the game. While the panel is open it listens to
 * GenerateLootBubbleSignal, decides where each bubble goes, and forwards the view's pop events as
 * click or timeout signals. A bubble follows the hero's game object when the entity ID belongs to
 * a hero standing in an area of the current kingdom. Otherwise the ID is looked up as a castle,
 * and the bubble is placed at that castle only if the own player owns it. The hero object arrives
 * through a callback, so the loot info is kept in latestLootInfo between the request and the
 * reply.
 */
using com.elroria.warlands.gameplay.lootBubbles.component;
using com.elroria.warlands.gameplay.lootBubbles.signals;
using com.elroria.warlands.gameplay.lootBubbles.vo;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.Assertions;
using com.elroria.warlands.gameplay.cameras.view;

namespace com.elroria.warlands.gameplay.lootBubbles.view
{
    public class LootBubblesPanelMediator : APanelMediator<LootBubblesPanelView>
    {
        [Inject]
        public GenerateLootBubbleSignal GenerateLootBubbleSignal { private get; set; }
        [Inject]
        public LootBubblePoppedByTimeoutSignal LootBubblePoppedByTimeoutSignal { private get; set; }
        [Inject]
        public LootBubblePoppedByClickingSignal LootBubbleClickedSignal { private get; set; }
        [Inject]
        public HeroGameobjectCallbackSignal HeroGameobjectCallbackSignal { private get; set; }
        [Inject]
        public IHeroModelReader HeroModel { private get; set; }
        [Inject]
        public ICastleModelReader CastleModel { private get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public IGameCameraProviderReader GameCameraProvider { private get; set; }

        /// <summary>
        /// Last loot info received. GotGameObject reads it when the hero callback arrives, so if a
        /// newer bubble is generated first, the callback shows the newer loot.
        /// </summary>
        private LootBubbleVO latestLootInfo;

        /// <summary>
        /// Removes exactly the handlers OnOpen added, so a reopened panel does not receive each
        /// signal twice.
        /// </summary>
        protected override void OnClose()
        {
            View.LootBubblePopped -= OnLootBubblePopped;
            GenerateLootBubbleSignal.RemoveListener(GenerateLootBubble);
            View.SpawnPretendLootBubbleEvent -= SpawnPretendLootBubble;
        }

        protected override void OnOpen()
        {
            GenerateLootBubbleSignal.AddListener(GenerateLootBubble);
            View.LootBubblePopped += OnLootBubblePopped;
            View.SpawnPretendLootBubbleEvent += SpawnPretendLootBubble;

            View.SetActiveGameCamera(GameCameraProvider);
            View.Init();
        }

        /// <summary>
        /// Builds a test bubble with fixed amounts at the selected hero's position and calls
        /// GenerateLootBubble directly, bypassing the signal. It goes through the same
        /// hero-or-castle placement as real loot.
        /// </summary>
        private void SpawnPretendLootBubble()
        {            
            var list = new System.Collections.Generic.Dictionary<int, int>()
            {                                
                { 101100000, 1 }, 
                { 101100001, 31 }, 
                { 101100002, 22 }, 
                { 101100003, 100 }, 
                { 101100004, 15 }, 
                { 101100124, 1 },
                { 101100148, 13 },
                { 101100149, 14 },
            };
            GenerateLootBubble(new LootBubbleVO(list, GetSelectedHeroVO().Position, GetSelectedHeroVO().ID, 0f));
        }

        /// <summary>
        /// Translates the view's boolean into one of two parameterless signals.
        /// </summary>
        private void OnLootBubblePopped(bool poppedByClicking)
        {
            if (poppedByClicking) { LootBubbleClickedSignal.Dispatch(); }
            else { LootBubblePoppedByTimeoutSignal.Dispatch(); }
        }

        private void GenerateLootBubble(LootBubbleVO lootBubbleInfo)
        {
            latestLootInfo = lootBubbleInfo;

            bool isSpawningOnHero = false;
            // Hero placement needs a hero whose parent is an AreaEntity in the current kingdom. A
            // missing hero, a missing parent or a non-area parent all fall through to the castle
            // branch.
            HeroEntity entity = GameEntityModel.GetHero(lootBubbleInfo.EntityID);
            if (entity != null && entity.Parent != null)
            {
                AreaEntity currentArea = entity.Parent as AreaEntity;
                if (currentArea != null)
                {
                    isSpawningOnHero = currentArea.KingdomType == GameEntityModel.CurrentKingdomType;
                }
            }

            if (isSpawningOnHero)
            {
                HeroGameobjectCallbackSignal.Dispatch(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, lootBubbleInfo.EntityID), GotGameObject);
            }
            else
            {
                // Here the entity ID is looked up as a castle of the current kingdom. Nothing is
                // shown when no castle is found or when it belongs to another player.
                CastleVO vo = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, lootBubbleInfo.EntityID);
                if (vo != null)
                {
                    if (vo.PlayerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId)
                    {
                        Vector3 bubbleWorldPos = WorldMapHelper.HexCoordinateToUnityPosition(vo.Position, TilePositionType.Center);
                        View.SetUpLootBubble(latestLootInfo, bubbleWorldPos);
                    }
                }
            }
        }

        private void GotGameObject(GameObject hero)
        {
            // Unity's bool conversion is false for null and for destroyed objects, so a hero that
            // is gone shows no bubble.
            if (hero)
            {
                View.SetUpLootBubble(latestLootInfo, hero.transform);
            }
        }

        /// <summary>
        /// Reads the selected hero of the own active area and fetches its HeroVO from the current
        /// kingdom.
        /// </summary>
        private HeroVO GetSelectedHeroVO()
        {
            var selectedHeroId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            return HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, selectedHeroId);
        }
    }
}

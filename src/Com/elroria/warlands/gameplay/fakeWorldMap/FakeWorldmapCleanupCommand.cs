/*
 * Tears down the fake world map for the current kingdom. Every villain there is taken off the map
 * grid and out of VillainModel, and the player's first castle and the selected hero lose their map
 * entries. The hero is then dropped from HeroModel under Limbo. Finally the ring-menu view is
 * bound back to WorldMapRingMenuMediator, undoing the rebinding made during setup.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.fakeWorldMap
{
    public class FakeWorldmapCleanupCommand : Command
    {
        [Inject]
        public VillainModel VillainModel { get; set; }

        [Inject]
        public IMediationBinder MediationBinder { get; set; }

        [Inject]
        public ICastleModelReader CastleModel { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { protected get; set; }

        [Inject]
        public HeroModel HeroModel { private get; set; }

        public override void Execute()
        {
            CleanupFakeWorldmapElements();
            RestoreMediationBindings();
        }

        private void CleanupFakeWorldmapElements()
        {
            List<NpcVO> worldObjects = VillainModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
            for (int i = 0; i < worldObjects.Count; i++)
            {
                NpcVO npcVO = worldObjects[i];
                WorldMapObjectModel.Remove(npcVO.Identifier, npcVO.Position);
                VillainModel.RemoveWorldObject(GameEntityModel.CurrentKingdomType, npcVO.Identifier.Id);
            }
            List<CastleVO> playerWorldObjects = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
            // Index [0] throws when the player has no castle in the current kingdom. Only the
            // castle's map entry is removed; the castle VO stays in CastleModel.
            CastleVO castleVO = playerWorldObjects[0];
            WorldMapObjectModel.Remove(castleVO.Identifier, castleVO.Position);
            int entityId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            HeroVO worldObject = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, entityId);
            // The hero may be missing from the current kingdom's list, so only a found hero has
            // its map entry removed. The HeroModel removal below runs in either case and uses
            // Limbo, the kingdom the setup command gives a newly created hero.
            if (worldObject != null)
            {
                WorldMapObjectModel.Remove(worldObject.Identifier, worldObject.Position);
            }
            HeroModel.RemoveWorldObject(KingdomType.Limbo, entityId);
        }

        private void RestoreMediationBindings()
        {
            // Unbinding first clears the fake mediator binding before the normal mediator is bound
            // again.
            MediationBinder.Unbind<WorldMapRingMenuPanelView>();
            MediationBinder.Bind<WorldMapRingMenuPanelView>().To<WorldMapRingMenuMediator>();
        }
    }
}

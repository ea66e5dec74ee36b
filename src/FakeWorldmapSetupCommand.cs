/*
 * Builds a world map scene locally, without server data. It switches the ring menu to
 * FakeWorldmapRingMenuMediator and marks the persisted current kingdom as Limbo. It then places
 * the player's castle, the selected hero and one villain at the positions from the injected
 * FakeWorldmapConfigVO, registering each in WorldMapObjectModel. Only after that does it dispatch
 * SceneInitServerDataIsLoadedSignal, so scene startup continues as if server data had arrived. The
 * camera entry position comes from the same config, and FakeWorldmapCleanupCommand reverses the
 * map entries and the mediator binding.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Xml.Object;

public class FakeWorldmapSetupCommand : Command
{
    [Inject]
    public FakeWorldmapConfigVO Configs { get; set; }

    [Inject]
    public IMediationBinder MediatorBinder { get; set; }

    [Inject]
    public HeroModel HeroModel { private get; set; }

    [Inject]
    public VillainModel VillainModel { get; set; }

    [Inject]
    public IGameEntityModelReader GameEntityModel { get; set; }

    [Inject]
    public WorldMapObjectModel WorldMapObjectModel { get; set; }

    [Inject]
    public ICastleModelReader CastleModel { private get; set; }

    [Inject]
    public WorldMapCameraStatusModel WorldMapCameraStatusModel { get; set; }

    [Inject]
    public SceneInitServerDataIsLoadedSignal SceneInitServerDataIsLoadedSignal { get; set; }

    [Inject]
    public GameStatePersistenceModel GameStatePersistenceModel { get; set; }

    public override void Execute()
    {
        this.ChangeRingmenuBindings();
        // Set before the loaded signal below is dispatched, so the persisted kingdom is already
        // Limbo when that signal's listeners run.
        this.GameStatePersistenceModel.CurrentKingdom = new KingdomType?(KingdomType.Limbo);
        this.CreateFakeWorldmapElements();
        // Dispatched last, so the castle, hero and NPC are already in their models when scene
        // initialisation proceeds.
        this.SceneInitServerDataIsLoadedSignal.Dispatch();
    }

    private void CreateFakeWorldmapElements()
    {
        this.WorldMapCameraStatusModel.EntryCameraPosition = this.Configs.CameraStartPosition;
        this.CreateFakeCastle(this.Configs.CastlePosition);
        this.CreateFakeHero(this.Configs.HeroPosition);
        this.CreateFakeNpc(this.Configs.NpcPosition);
    }

    private void ChangeRingmenuBindings()
    {
        this.MediatorBinder.Unbind<WorldMapRingMenuPanelView>();
        this.MediatorBinder.Bind<WorldMapRingMenuPanelView>().To<FakeWorldmapRingMenuMediator>();
    }

    private CastleVO CreateFakeCastle(IntVector2 startingPos)
    {
        List<CastleVO> playerWorldObjects = this.CastleModel.GetPlayerWorldObjects(this.GameEntityModel.CurrentKingdomType, this.GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
        // Reuses the player's first existing castle rather than creating one; an empty list makes
        // the [0] index throw. The VO is overwritten with the own player's identity and moved to
        // the configured tile.
        CastleVO castleVO = playerWorldObjects[0];
        castleVO.PlayerId = this.GameEntityModel.OwnPlayer.PlayerData.PlayerId;
        castleVO.FactionId = this.GameEntityModel.OwnPlayer.PlayerData.FactionId;
        castleVO.OwnerName = this.GameEntityModel.OwnPlayer.PlayerData.Name;
        castleVO.Position = startingPos;
        this.WorldMapObjectModel.Update(castleVO.Identifier, castleVO.Position);
        return castleVO;
    }

    private void CreateFakeHero(IntVector2 startingPos)
    {
        GameEntityToken gameEntityToken = this.GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken;
        int entityId = gameEntityToken.EntityId;
        HeroVO heroVO = this.HeroModel.GetWorldObject(this.GameEntityModel.CurrentKingdomType, entityId);
        // No hero VO exists in the current kingdom. A new one is created for the selected hero's
        // entity id, tagged Limbo, and added to HeroModel so later lookups find it.
        if (heroVO == null)
        {
            heroVO = new HeroVO(entityId)
            {
                KingdomType = KingdomType.Limbo
            };
            this.HeroModel.AddWorldObject(heroVO);
        }
        // The hero stands one row above the configured tile, e.g. HeroPosition (10,4) puts it at
        // (10,5).
        heroVO.Position = new IntVector2(startingPos.x, startingPos.y + 1);
        heroVO.SightRadius = 3;
        heroVO.SkinID = 111100000;
        heroVO.PlayerId = this.GameEntityModel.OwnPlayer.PlayerData.PlayerId;
        heroVO.FactionId = this.GameEntityModel.OwnPlayer.PlayerData.FactionId;
        heroVO.Name = this.GameEntityModel.OwnPlayer.PlayerData.Name;
        heroVO.Status = DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP;
        // The same values are packed into network data and applied through heroVO.Update along
        // with the position; the tool-setting lists are empty rather than null.
        DataIHeroNetwork heroNetworkData = new DataIHeroNetwork
        {
            Name = heroVO.Name,
            OwnerId = heroVO.PlayerId,
            EntityId = heroVO.ID,
            FactionId = heroVO.FactionId,
            AttackToolSettings = new List<bool>(),
            DefenseToolSettings = new List<bool>(),
            WorldMapObjectStatus = new DataWorldMapObjectStatusNetwork
            {
                Value = heroVO.Status
            },
            SkinId = heroVO.SkinID,
            SightRadius = 3
        };
        heroVO.Update(heroNetworkData, heroVO.Position);
        this.WorldMapObjectModel.Update(heroVO.Identifier, heroVO.Position);
    }

    private void CreateFakeNpc(IntVector2 startingPos)
    {
        // Creates a single villain with id 0 and level 1 at the configured NPC tile in Limbo.
        // FakeWorldmapViewController later finds it by scanning that tile for a VILLAIN object.
        NpcVO npcVO = new NpcVO(DataEntityTypeNetwork.DataEntityTypeType.VILLAIN, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.VILLAIN, 0)
        {
            PlayerLevel = 1,
            SkinID = 111200000,
            Position = startingPos,
            KingdomType = KingdomType.Limbo
        };
        this.VillainModel.AddWorldObject(npcVO);
        this.WorldMapObjectModel.Update(npcVO.Identifier, npcVO.Position);
    }
}

/*
 * Drives a scripted walk-and-fight on the fake world map with no server. A move request walks the
 * hero tile by tile on a timer, pushing each step through the hero update signals. An attack
 * request fills the battle setup dialog with fixed stats, and confirming it starts a fake battle
 * that ends after a fixed delay, drops a loot bubble and removes the NPC. The spotlight transform
 * moves from the tile before the NPC, to the NPC, then to the castle, and alreadyWalkedNextToNpc
 * switches which tile accepts clicks. OnFakeAttack must run before OnFakeBattleStarted, because it
 * fills the participant data and cached positions the battle reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.fakeWorldMap;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.lootBubbles.signals;
using com.elroria.warlands.gameplay.lootBubbles.vo;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.attributes;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

public class FakeWorldmapViewController : AViewController
{
    [Inject]
    public IHeroModelReader HeroModel { private get; set; }

    [Inject]
    public BattleParticipantVOFactory BattleParticipantFactory { get; set; }

    [Inject]
    public WorldMapObjectModel WorldMapObjectModel { get; set; }

    [Inject]
    public FakeMoveStartSignal FakeMoveStartSignal { get; set; }

    [Inject]
    public FakeMoveEndSignal FakeMoveEndSignal { get; set; }

    [Inject]
    public FakeAttackSignal FakeAttackSignal { get; set; }

    [Inject]
    public WorldMapPathFactory WorldMapPathFactory { get; set; }

    [Inject]
    public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { get; set; }

    [Inject]
    public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { get; set; }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    [Inject]
    public FakeBattleStartSignal FakeBattleStartSignal { get; set; }

    [Inject]
    public BattleStartedSignal BattleStartedSignal { get; set; }

    [Inject]
    public BattleEndedSignal BattleEndedSignal { get; set; }

    [Inject]
    public BattleModel BattleModel { get; set; }

    [Inject]
    public VillainModel VillainModel { get; set; }

    [Inject]
    public GenerateLootBubbleSignal LootBubbleSignal { get; set; }

    [Inject]
    public CameraMovedSignal CameraMovedSignal { get; set; }

    [Inject]
    public RemoveNpcNetworkSignal RemoveNpcNetworkSignal { get; set; }

    [Inject]
    public FeatureRestrictionProvider FeatureRestrictionProvider { get; set; }

    public bool IsTileInteractable(IntVector2 clickedCoordinates)
    {
        return GameConfigurations.Instance.WorldMapViewConfiguration.FakeWorldmapConfiguration.IsTileInteractable(clickedCoordinates, this.alreadyWalkedNextToNpc);
    }

    protected override void OnSignalsRegister()
    {
        // When the FakeWorldmap feature is not restricted, the game object is scheduled for
        // destruction. Unity's Destroy is deferred to the end of the frame, so the rest of this
        // method still runs.
        if (!this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
        this.FakeMoveStartSignal.AddListener(new Action<HeroVO, IntVector2>(this.OnFakeMoveStart));
        this.FakeAttackSignal.AddListener(new Action<IntVector2>(this.OnFakeAttack));
        this.FakeBattleStartSignal.AddListener(new Action(this.OnFakeBattleStarted));
        // The spotlight starts one tile back on both axes from the NPC, e.g. an NPC at (5,5)
        // lights (4,4). This matches the first tile that IsTileInteractable accepts.
        IntVector2 npcPosition = GameConfigurations.Instance.WorldMapViewConfiguration.FakeWorldmapConfiguration.NpcPosition;
        npcPosition.x--;
        npcPosition.y--;
        this.walkTarget.position = WorldMapHelper.HexCoordinateToUnityPosition(npcPosition, TilePositionType.Center) + this.spotlightOffset;
        this.CameraMovedSignal.Dispatch();
    }

    protected override void OnSignalsRemove()
    {
        // New delegates built from the same method and target compare equal, so these calls remove
        // the listeners added in OnSignalsRegister.
        this.FakeMoveStartSignal.RemoveListener(new Action<HeroVO, IntVector2>(this.OnFakeMoveStart));
        this.FakeAttackSignal.RemoveListener(new Action<IntVector2>(this.OnFakeAttack));
        this.FakeBattleStartSignal.RemoveListener(new Action(this.OnFakeBattleStarted));
    }

    private void OnFakeMoveStart(HeroVO hero, IntVector2 destination)
    {
        // Set first, so the clickable tile moves from the approach tile to the NPC tile as soon as
        // the walk begins.
        this.alreadyWalkedNextToNpc = true;
        MovementVO movementVO = this.CreateFakeMove(hero, destination);
        hero.Movement = movementVO;
        this.UpdateHeroNetworkSignal.Dispatch(hero);
        base.StartCoroutine(this.FakeMovementUpdater(hero));
        // The spotlight moves on to the NPC tile, the next target.
        this.walkTarget.position = WorldMapHelper.HexCoordinateToUnityPosition(GameConfigurations.Instance.FakeWorldmapConfigurations.NpcPosition, TilePositionType.Center) + this.spotlightOffset;
        Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.HeroStartMovementAll, AudioGroupType.Sound, WorldMapHelper.HexCoordinateToUnityPosition(hero.Position, TilePositionType.Center), 1));
    }

    protected override void OnDelegatesRegister()
    {
    }

    protected override void OnDelegatesRemove()
    {
    }

    /// <summary>
    /// Advances one step each time the accumulated frame time exceeds fakeMovementStepTime seconds,
    /// for Directions.Count - 1 steps. It then waits one more step time before the final visibility
    /// update and FakeMoveEndSignal. Example: 3 directions with step time 2 give two steps at just
    /// over 2 s each, then a 2 s wait, about 6 s in all. hero is reassigned from IterateMovement,
    /// which changes and returns the same VO.
    /// </summary>
    private IEnumerator FakeMovementUpdater(HeroVO hero)
    {
        int stepsAmount = hero.Movement.Directions.Count;
        int loopCount = 0;
        float elapsedTime = 0f;
        while (loopCount < stepsAmount - 1)
        {
            elapsedTime += Time.deltaTime;
            if (elapsedTime > this.fakeMovementStepTime)
            {
                // Reset to zero rather than reduced by the step time, so any time past the
                // threshold is dropped.
                elapsedTime = 0f;
                hero = this.IterateMovement(hero);
                this.UpdateHeroNetworkSignal.Dispatch(hero);
                this.VisibleMovementsNetworkSignal.Dispatch(hero);
                loopCount++;
            }
            yield return null;
        }
        yield return new WaitForSeconds(this.fakeMovementStepTime);
        this.VisibleMovementsNetworkSignal.Dispatch(hero);
        this.FakeMoveEndSignal.Dispatch();
    }

    /// <summary>
    /// Moves the hero onto the tile it was heading for and bumps the step index. It then rebuilds
    /// the path from StartPosition and Directions to read the end tile of the step at the new index
    /// as NextPosition. Example: at Index 0 the hero moves to step 0's end tile and NextPosition
    /// becomes step 1's end tile.
    /// </summary>
    private HeroVO IterateMovement(HeroVO hero)
    {
        hero.Position = hero.Movement.NextPosition;
        hero.Movement.Index++;
        PathVO pathFromDirections = PathfindingHelper.GetPathFromDirections(hero.Movement.StartPosition, hero.Movement.Directions);
        hero.Movement.NextPosition = pathFromDirections.PathSteps[hero.Movement.Index].EndHexCoordinate;
        return hero;
    }

    /// <summary>
    /// Pathfinds from the hero to the destination, passing null for the identifier set.
    /// NextPosition starts as the first step's end tile, and ArrivalTimeDelta is the step time
    /// times 1000, e.g. 2 gives 2000. StartPosition is read from the selected hero rather than from
    /// the hero argument.
    /// </summary>
    private MovementVO CreateFakeMove(HeroVO hero, IntVector2 destination)
    {
        HashSet<WorldMapObjectIdentifier> noGoKingdomTypes = null;
        PathVO pathVO = this.WorldMapPathFactory.CreatePathVOForHero(hero, destination, noGoKingdomTypes);
        return new MovementVO
        {
            StartPosition = this.GetSelectedHeroVO().Position,
            EndPosition = destination,
            NextPosition = pathVO.PathSteps[0].EndHexCoordinate,
            Directions = pathVO.GetDirections(),
            ArrivalTimeDelta = this.fakeMovementStepTime * 1000
        };
    }

    /// <summary>
    /// Builds attacker and defender participant data with fixed level 1 and strength 10, opens the
    /// battle setup dialog in fake mode at the given tile, and caches both positions for
    /// OnFakeBattleStarted. The defender comes from a VILLAIN found at battlePosition. If there are
    /// several, the last one wins; if there are none, battleNpc keeps only its constructor
    /// defaults.
    /// </summary>
    private void OnFakeAttack(IntVector2 battlePosition)
    {
        BattleSetupDialogPropertiesVO battleSetupDialogPropertiesVO = new BattleSetupDialogPropertiesVO();
        this.battleHero = new DataIBattleParticipantViewNetwork();
        this.battleNpc = new DataIBattleParticipantViewNetwork();
        HeroVO selectedHeroVO = this.GetSelectedHeroVO();
        this.battleHero.EntityId = selectedHeroVO.ID;
        this.battleHero.EntityType = new DataEntityTypeNetwork
        {
            Value = DataEntityTypeNetwork.DataEntityTypeType.HERO
        };
        this.battleHero.PlayerName = selectedHeroVO.OwnerName;
        this.battleHero.Name = selectedHeroVO.Name;
        this.battleHero.AttackToolSettings = new List<bool>();
        this.battleHero.DefenseToolSettings = new List<bool>();
        this.battleHero.Level = 1;
        this.battleHero.AttackBattleStrength = 10;
        this.battleHero.DefenseBattleStrength = 10;
        List<WorldMapObjectIdentifier> objectsInPosition = this.WorldMapObjectModel.GetObjectsInPosition(battlePosition);
        for (int i = 0; i < objectsInPosition.Count; i++)
        {
            if (objectsInPosition[i].ObjectType == DataEntityTypeNetwork.DataEntityTypeType.VILLAIN)
            {
                this.battleNpc.EntityId = objectsInPosition[i].Id;
                this.battleNpc.EntityType = new DataEntityTypeNetwork
                {
                    Value = DataEntityTypeNetwork.DataEntityTypeType.VILLAIN
                };
                this.battleNpc.Name = this.marauderName;
                this.battleNpc.AttackBattleStrength = 10;
                this.battleNpc.DefenseBattleStrength = 10;
                this.battleNpc.Level = 1;
                this.battleNpc.AttackToolSettings = new List<bool>();
                this.battleNpc.DefenseToolSettings = new List<bool>();
            }
        }
        battleSetupDialogPropertiesVO.AttackerVO = this.battleHero;
        battleSetupDialogPropertiesVO.DefenderVO = this.battleNpc;
        battleSetupDialogPropertiesVO.DestructionTime = 10;
        battleSetupDialogPropertiesVO.IsFakeBattleDialog = true;
        // MapId is fixed at 1 for this attack point.
        battleSetupDialogPropertiesVO.ServerAttackPosition = new DataHexPointNetwork
        {
            MapId = 1,
            X = battlePosition.x,
            Y = battlePosition.y
        };
        this.OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleSetupDialog", "Default"), battleSetupDialogPropertiesVO), DialogPriority.ForceForeground);
        this.cachedNpcPos = battlePosition;
        this.cachedPlayerPos = selectedHeroVO.Position;
    }

    /// <summary>
    /// Reads battleHero, battleNpc and cachedNpcPos, which OnFakeAttack sets. The battle uses id 0
    /// and no supporters, sits at the NPC tile under MainKingdom, and is stored in BattleModel
    /// before BattleStartedSignal fires. TimeInSeconds truncates fightDurationTime, e.g. 3.0 gives
    /// 3.
    /// </summary>
    private void OnFakeBattleStarted()
    {
        BattleVO battleVO = new BattleVO();
        BattleParticipantVO participantVOFromData = this.GetParticipantVOFromData(this.battleHero);
        BattleParticipantVO participantVOFromData2 = this.GetParticipantVOFromData(this.battleNpc);
        participantVOFromData.SkinId = this.GetSelectedHeroVO().SkinID;
        battleVO.BattleId = 0;
        battleVO.Coordinate = new Coordinate(this.cachedNpcPos, KingdomType.MainKingdom);
        battleVO.DefenderType = DataEntityTypeNetwork.DataEntityTypeType.VILLAIN;
        battleVO.MainAttacker = participantVOFromData;
        battleVO.MainDefender = participantVOFromData2;
        battleVO.TimeInSeconds = (int)this.fightDurationTime;
        battleVO.IsDestruction = true;
        battleVO.SupportAttackerCount = 0;
        battleVO.SupportDefenderCount = 0;
        battleVO.SupportAttackerLimit = 0;
        battleVO.SupportDefenderLimit = 0;
        battleVO.DefenderSupporters = new List<BattleParticipantVO>();
        battleVO.AttackSupporters = new List<BattleParticipantVO>();
        this.BattleModel.UpdateBattle(battleVO);
        this.BattleStartedSignal.Dispatch(battleVO.BattleId);
        // Loot is 10 each of food, stone and wood. It appears at the hero's tile from attack time
        // and lasts lootBubbleDuration.
        Dictionary<int, int> dictionary = new Dictionary<int, int>();
        dictionary.Add(ResourcesHelper.GetResourceItemId(ResourceType.Food), 10);
        dictionary.Add(ResourcesHelper.GetResourceItemId(ResourceType.Stone), 10);
        dictionary.Add(ResourcesHelper.GetResourceItemId(ResourceType.Wood), 10);
        LootBubbleVO lootBubble = new LootBubbleVO(dictionary, this.cachedPlayerPos, this.battleHero.EntityId, this.lootBubbleDuration);
        base.StartCoroutine(this.FakeBattleRoutine(battleVO, lootBubble));
    }

    /// <summary>
    /// After fightDurationTime seconds, ends the battle, shows the loot and halves the integer step
    /// time with truncation (2 becomes 1). It then moves the spotlight to the castle, removes the
    /// NPC, and tells BattleModel last.
    /// </summary>
    private IEnumerator FakeBattleRoutine(BattleVO battle, LootBubbleVO lootBubble)
    {
        yield return new WaitForSeconds(this.fightDurationTime);
        this.BattleEndedSignal.Dispatch(battle.BattleId);
        this.LootBubbleSignal.Dispatch(lootBubble);
        this.fakeMovementStepTime = (int)(this.fakeMovementStepTime * 0.5f);
        this.walkTarget.position = WorldMapHelper.HexCoordinateToUnityPosition(GameConfigurations.Instance.FakeWorldmapConfigurations.CastlePosition, TilePositionType.Center) + this.spotlightOffset;
        this.KillNpc();
        this.BattleModel.BattleEnded(battle.BattleId);
    }

    private void KillNpc()
    {
        // The VO is looked up and sent with RemoveNpcNetworkSignal before VillainModel drops it,
        // so the signal carries the object itself.
        this.RemoveNpcNetworkSignal.Dispatch(this.VillainModel.GetWorldObject(this.GameEntityModel.CurrentKingdomType, this.battleNpc.EntityId));
        this.VillainModel.RemoveWorldObject(this.GameEntityModel.CurrentKingdomType, this.battleNpc.EntityId);
    }

    /// <summary>
    /// Copies only the id and entity type; callers set any other fields, such as SkinId.
    /// </summary>
    private BattleParticipantVO GetParticipantVOFromData(DataIBattleParticipantViewNetwork participant)
    {
        return new BattleParticipantVO
        {
            EntityId = participant.EntityId,
            EntityType = participant.EntityType.Value
        };
    }

    /// <summary>
    /// Used for both the battle data and the move start position, so both follow the area's current
    /// hero selection.
    /// </summary>
    private HeroVO GetSelectedHeroVO()
    {
        int entityId = this.GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
        return this.HeroModel.GetWorldObject(this.GameEntityModel.CurrentKingdomType, entityId);
    }

    [LocalizedString]
    [SerializeField]
    private string marauderName;

    /// <summary>
    /// Seconds per walk step. It is an int, so halving it after a battle truncates.
    /// </summary>
    [SerializeField]
    private int fakeMovementStepTime = 2;

    [SerializeField]
    private readonly float fightDurationTime = 3f;

    [SerializeField]
    private readonly float lootBubbleDuration = 30f;

    /// <summary>
    /// Added to each tile centre when positioning walkTarget.
    /// </summary>
    [SerializeField]
    private Vector3 spotlightOffset;

    [SerializeField]
    private Transform walkTarget;

    /// <summary>
    /// Set by OnFakeAttack to the battle tile and the hero's tile at attack time; both are read
    /// once the fake battle starts.
    /// </summary>
    private IntVector2 cachedNpcPos;

    private IntVector2 cachedPlayerPos;

    private DataIBattleParticipantViewNetwork battleHero;

    private DataIBattleParticipantViewNetwork battleNpc;

    /// <summary>
    /// False until the first move starts; it selects which tile near the NPC IsTileInteractable
    /// accepts.
    /// </summary>
    private bool alreadyWalkedNextToNpc;
}

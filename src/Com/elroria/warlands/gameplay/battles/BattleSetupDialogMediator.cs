/*
 * Drives a pre-battle setup dialog. On each properties update, SetupView builds attacker and
 * defender participant records and closes the dialog if the attacking hero is already battling or
 * fleeing. Otherwise it fills the 3D previews, power bar, bonus callouts, supporter controls and
 * outpost data. View events are wired in OnOpen and unwired in OnClose, and
 * BattleStartInformationUpdatedSignal feeds refreshed properties into UpdateParticipantValues.
 * Booster changes and regaining focus send a pre-battle info request. Starting a battle sends one
 * movement-start request per selected hero, each along a computed path, and then closes the
 * history dialogs.
 */
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero;
using Gen.Com.Elroria.Warlands.Base.Service.Context.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.formulas;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using com.elroria.warlands.gameplay.ui3DPreview.signal;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.restriction;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.battles
{
    public class BattleSetupDialogMediator : ADialogMediator<BattleSetupDialogView, BattleSetupDialogPropertiesVO>
	{
        /// <summary>
        /// Participant records built by BattleParticipantVOFactory from CurrentProperties, with the
        /// flag true for the attacker and false for the defender. They are set in SetupView and
        /// rebuilt in UpdateParticipantValues.
        /// </summary>
        private BattleParticipantVO attackerVO;
        private BattleParticipantVO defenderVO;

        /// <summary>
        /// Outpost found at the server attack position, or null if there is none. It is only
        /// assigned in SetupView, so UpdateParticipantValues keeps reusing the value found at
        /// setup.
        /// </summary>
        private OutpostVO outpostVO;

        [Inject] public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject] public RockPaperScissorModel RockPaperScissorModel { private get; set; }

        [Inject] public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject] public IHeroModelReader HeroModel { private get; set; }

        [Inject] public ICastleModelReader CastleModel { private get; set; }

        [Inject] public OutpostModel OutpostModel { private get; set; }

        [Inject] public IVillainModelReader VillainModel { private get; set; }

        [Inject] public BossMonsterModel BossMonsterModel { private get; set; }

        /// <summary>
        /// Used to turn the server attack position into game positions and to read the terrain type
        /// id of the clicked tile.
        /// </summary>
        [Inject] public ITerrainDataModelReader TerrainDataModel { get; set; }

        /// <summary>
        /// Builds the direction list that each hero's movement request carries in StartBattle.
        /// </summary>
        [Inject] public WorldMapPathFactory WorldMapPathFactory { get; set; }

        [Inject] public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        [Inject] public BattleParticipantVOFactory BattleParticipantVOFactory { private get; set; }

        [Inject] public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject] public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject] public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject] public Clear3DPreviewSignal Clear3DPreviewSignal { private get; set; }

        [Inject] public Show3DTilePreviewSignal Show3DTilePreviewSignal { private get; set; }

        [Inject] public ShowHeroPreviewSignal ShowHeroPreviewSignal { private get; set; }

        [Inject] public CloseHistoryDialogsSignal CloseHistoryDialogsSignal { private get; set; }

        [Inject] public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }

        /// <summary>
        /// Dispatched in place of any server request when the dialog is flagged as a fake battle.
        /// </summary>
        [Inject] public FakeBattleStartSignal FakeBattleStartSignal { private get; set; }

        /// <summary>
        /// Carries refreshed dialog properties. It is listened to only between OnOpen and OnClose.
        /// </summary>
        [Inject] public BattleStartInformationUpdatedSignal BattleStartInformationUpdatedSignal { private get; set; }

        [Inject] public TrackFirstInstanceEventSignal TrackFirstInstanceEventSignal  { private get; set; }

        [Inject] public FormulaHonorableOpponents FormulaHonorableOpponents { get; set; }

        /// <summary>
        /// Each subscription here has a matching removal in OnClose. A handler added here without
        /// its removal would keep firing after the dialog closes and would stack up on every
        /// reopen.
        /// </summary>
        protected override void OnOpen()
        {
            if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
            {
                TrackFirstInstanceEventSignal.Dispatch("15a_Start_loading_battle_setup_dialog");
            }

            View.OnUnitBoostersChanged += ChangeUnitBoosters;
            View.OnStartBattle += StartBattle;
            View.OnPlayerInfo += ShowPlayerInfo;
            View.OnAddHeroes += AddHeroes;
            View.OnHeroesReturnToggleChanged += HeroesReturnToCastleChanged;

            BattleStartInformationUpdatedSignal.AddListener(UpdateParticipantValues);
        }

        /// <summary>
        /// Rebuilds the whole view each time new dialog properties arrive. The tracking event is
        /// only sent while the FakeWorldmap feature is restricted.
        /// </summary>
        protected override void OnDialogPropertiesUpdate()
        {
            if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
            {
                TrackFirstInstanceEventSignal.Dispatch("15b_Battle_setup_dialog_assets_loaded");
            }

            SetupView();
        }

        /// <summary>
        /// Asks the server for fresh pre-battle info before the base focus handling, so values can
        /// refresh after another dialog on top, such as the hero list opened by AddHeroes, is gone.
        /// </summary>
        protected override void OnFocusBack()
        {
            RequestBattleInfo();
            base.OnFocusBack();
        }

        protected override void OnClose()
        {
            View.OnUnitBoostersChanged -= ChangeUnitBoosters;
            View.OnStartBattle -= StartBattle;
            View.OnPlayerInfo -= ShowPlayerInfo;
            View.OnAddHeroes -= AddHeroes;
            View.OnHeroesReturnToggleChanged -= HeroesReturnToCastleChanged;

            BattleStartInformationUpdatedSignal.RemoveListener(UpdateParticipantValues);
            // Clears both preview slots that SetupView fills: Primary holds the attacking hero and
            // Secondary holds the defender.
            Clear3DPreviewSignal.Dispatch(PreviewType.Primary);
            Clear3DPreviewSignal.Dispatch(PreviewType.Secondary);
        }

        /// <summary>
        /// Order matters here. The participant records and outpostVO must exist before the status
        /// check, UpdateSupporters and the previews, because all of them read these fields.
        /// </summary>
        private void SetupView()
        {
            attackerVO = BattleParticipantVOFactory.GetBattleParticipantVO(CurrentProperties.AttackerVO, true);
            defenderVO = BattleParticipantVOFactory.GetBattleParticipantVO(CurrentProperties.DefenderVO, false);
            outpostVO = GetOutpost();

            // The attacking hero's world object is used both for the status check and for the
            // Primary preview skin and faction.
            var heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, attackerVO.EntityId);
            if (heroVO.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE ||
                heroVO.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_FLEEING)
            {
                // A hero that is already in battle or fleeing cannot start another attack, so the
                // dialog closes and none of the view setup runs.
                RequestClose();
                return;
            }

            UpdateSupporters();

            ShowHeroPreviewSignal.Dispatch(heroVO.SkinID, heroVO.FactionId, PreviewType.Primary);
            ShowDefenderPreview();

            // Defaults to returning home when no zone preference was saved. A stored 1 means true
            // and any other stored value means false.
            var returnToCastle = true;
            if (AccountPrefsController.HasZoneKey(PreferenceKey.BattleReturnToCastle))
            {
                returnToCastle = AccountPrefsController.GetZoneInt(PreferenceKey.BattleReturnToCastle) == 1;
            }

            UpdatePowerBar(attackerVO, defenderVO);

            // The terrain shown comes from the last clicked map coordinates, not from the server
            // attack position.
            var coordinatesClicked = WorldMapObjectModel.LastCoordinatesClicked;
            TileTypesXmlNodeVO tileType = BalancingXmlModel.GetItemVO<TileTypesXmlNodeVO>(TerrainDataModel.GetTerrainTypeItemID(coordinatesClicked.x, coordinatesClicked.y));

            View.SetupReturnToCastleToggle(returnToCastle);
            View.SetupValues(attackerVO, defenderVO, outpostVO, CurrentProperties.AssaultTime, CurrentProperties.DestructionTime, tileType);

            // Merge the normal battle bonus and rock paper scissors
            var normalAttInf = Convert.ToInt32(CurrentProperties.AttackInfantryFraction * 100);
            // Fractions become whole percents through Convert.ToInt32, which rounds halves to
            // even; for example, 0.125 becomes 12.5 and then 12.
            var normalAttCav = Convert.ToInt32(CurrentProperties.AttackCavalryFraction * 100);
            var normalAttRge = Convert.ToInt32(CurrentProperties.AttackRangeFraction * 100);
            var normalDefInf = Convert.ToInt32(CurrentProperties.DefenseInfantryFraction * 100);
            var normalDefCav = Convert.ToInt32(CurrentProperties.DefenseCavalryFraction * 100);
            var normalDefRge = Convert.ToInt32(CurrentProperties.DefenseRangeFraction * 100);

            // Each attacker rock value scales a defender percent by a regiment bonus effect.
            // Attacker infantry uses the defender's range percent, cavalry uses infantry, and
            // range uses cavalry. For example, normalDefRge 20 with a BonusEffect of 0.5 gives
            // attRockInf 10.
            var attRockInf = Convert.ToInt32(normalDefRge * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100000).BonusEffect);
            var attRockCav = Convert.ToInt32(normalDefInf * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100002).BonusEffect);
            var attRockRge = Convert.ToInt32(normalDefCav * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100001).BonusEffect);
            // The defender values mirror the attacker ones, using the attacker's percents with the
            // same regiment ids.
            var defRockInf = Convert.ToInt32(normalAttRge * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100000).BonusEffect);
            var defRockCav = Convert.ToInt32(normalAttInf * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100002).BonusEffect);
            var defRockRge = Convert.ToInt32(normalAttCav * RockPaperScissorModel.RegimentTypeIsStrongAgainst(115100001).BonusEffect);
            
            // Each callout receives the three plain percents followed by the three rock values, in
            // infantry, cavalry, range order.
            View.SetupAttackBonusCalloutForAttacker(
                normalAttInf,
                normalAttCav,
                normalAttRge,
                attRockInf,
                attRockCav,
                attRockRge);
            
            View.SetupAttackBonusCalloutForDefender(
                normalDefInf,
                normalDefCav,
                normalDefRge,
                defRockInf,
                defRockCav,
                defRockRge);

            View.SetupOutpostData(outpostVO);
        }

        /// <summary>
        /// Picks the Secondary preview by defender type. Villains, bosses, castles (AREA) and
        /// outposts show their map tile, and any other type shows nothing. The honor hint is set
        /// only for AREA and for a hero defender that is found.
        /// </summary>
        private void ShowDefenderPreview()
        {
            switch (defenderVO.EntityType)
            {
                case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
                    var position = VillainModel.GetWorldObject(GameEntityModel.CurrentKingdomType,
                        defenderVO.EntityId).Position;
                    Show3DTilePreviewSignal.Dispatch(position, PreviewType.Secondary, false);
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
                    var bossPosition = BossMonsterModel.GetWorldObject(GameEntityModel.CurrentKingdomType, defenderVO.EntityId).Position;
                    Show3DTilePreviewSignal.Dispatch(bossPosition, PreviewType.Secondary, false);
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.AREA:
                    SetHonorHintText();

                    var castleVO = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, defenderVO.EntityId);
                    var pos = castleVO.Position;
                    Show3DTilePreviewSignal.Dispatch(pos, PreviewType.Secondary, false);
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.HERO:
                    // For a hero defender, an outpost at the attack position wins: the outpost
                    // tile is shown instead of the hero model.
                    var attackPos = new IntVector2(CurrentProperties.ServerAttackPosition.X, CurrentProperties.ServerAttackPosition.Y);
                    var heroPos = TerrainDataModel.ConvertToGamePosition(attackPos);
                    if (WorldMapObjectModel.IsTypeAtPosition(heroPos, DataEntityTypeNetwork.DataEntityTypeType.OUTPOST))
                    {
                        Show3DTilePreviewSignal.Dispatch(heroPos, PreviewType.Secondary, false);
                    }
                    else
                    {
                        var heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, defenderVO.EntityId);
                        // If the defending hero is not found in the model, neither a preview nor
                        // an honor hint is shown.
                        if (heroVO != null)
                        {
                            SetHonorHintText();
                            ShowHeroPreviewSignal.Dispatch(heroVO.SkinID, heroVO.FactionId, PreviewType.Secondary);
                        }
                    }
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.OUTPOST:
                    var outpostPos = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, defenderVO.EntityId).Position;
                    Show3DTilePreviewSignal.Dispatch(outpostPos, PreviewType.Secondary, false);
                    break;
            }
        }
        
        /// <summary>
        /// Feeds the own player's honor (read by its int value id) and level, plus the defender's
        /// honor and level, into the honorable-opponent formula. The resulting percentage is mapped
        /// to a status, and both are shown.
        /// </summary>
        private void SetHonorHintText()
        {
            var ownPlayer = GameEntityModel.OwnPlayer;
            var ownPlayerHonor = ownPlayer.GetIntValue(101100124);
            var ownPlayerLevel = ownPlayer.GetLevel();
            var percentage = FormulaHonorableOpponents.HonorPercentageForAttacker(ownPlayerHonor, defenderVO.Honor, ownPlayerLevel, defenderVO.Level);
            var statusType = FormulaHonorableOpponents.GetHonorResultStatus(percentage);
            
            View.SetHonorHintText(statusType, percentage);
        }

        /// <summary>
        /// Merges the server's refreshed properties and rebuilds both participants. It then redraws
        /// the values, supporter controls, power bar and outpost data, but not the previews, honor
        /// hint or bonus callouts. outpostVO is not looked up again.
        /// </summary>
        private void UpdateParticipantValues(BattleSetupDialogPropertiesVO propertiesVO)
        {
            CurrentProperties.UpdateProperties(propertiesVO);

            attackerVO = BattleParticipantVOFactory.GetBattleParticipantVO(CurrentProperties.AttackerVO, true);
            defenderVO = BattleParticipantVOFactory.GetBattleParticipantVO(CurrentProperties.DefenderVO, false);

            var coordinatesClicked = WorldMapObjectModel.LastCoordinatesClicked;
            TileTypesXmlNodeVO tileType = BalancingXmlModel.GetItemVO<TileTypesXmlNodeVO>(TerrainDataModel.GetTerrainTypeItemID(coordinatesClicked.x, coordinatesClicked.y));
            View.SetupValues(attackerVO, defenderVO, outpostVO, CurrentProperties.AssaultTime, CurrentProperties.DestructionTime, tileType);
            UpdateSupporters();
            UpdatePowerBar(attackerVO, defenderVO);
            View.SetupOutpostData(outpostVO);
        }

        /// <summary>
        /// The parameters shadow the fields of the same name. The check looks for the first
        /// player-level row whose Level equals the defender's level. Because &amp;&amp; binds
        /// tighter than ||, the check fails for AREA when attacker strength is below the row's
        /// RequiredPowerForIncomingCastleAttack, and for HERO when attacker strength is below the
        /// defender strength times assaultRestraint. For example, 1000 × 0.5 means 499 fails and
        /// 500 passes. With no matching row, the result is true.
        /// </summary>
        private bool CanStartBattle(BattleParticipantVO defenderVO, BattleParticipantVO attackerVO)
        {
            float assaultRestraint = (float)BalancingXmlModel.GetPropertyItemVOById(101100087).DefaultValue;
            List<int> levels = BalancingXmlModel.GetItemIdsByMask(100100010);
            for (var i = 0; i < levels.Count; i++)
            {
                int itemId = levels[i];
                PlayerLevelItemXmlNodeVo playerLevels = BalancingXmlModel.GetItemVO<PlayerLevelItemXmlNodeVo>(itemId);

                if (playerLevels == null || playerLevels.Level != defenderVO.Level)
                {
                    continue;
                }

                if (defenderVO.EntityType == DataEntityTypeNetwork.DataEntityTypeType.AREA
                    && attackerVO.BattleStrength < playerLevels.RequiredPowerForIncomingCastleAttack
                    || defenderVO.EntityType == DataEntityTypeNetwork.DataEntityTypeType.HERO
                   && attackerVO.BattleStrength < defenderVO.BattleStrength*assaultRestraint)
                {
                    return false;
                }

                // Only the first matching level row is checked.
                break;
            }
            return true;
        }

        /// <summary>
        /// Uses the same level lookup as CanStartBattle and returns -1 when no row matches the
        /// defender's level.
        /// </summary>
        private int GetRequiredAttackPower()
        {
            List<int> levels = BalancingXmlModel.GetItemIdsByMask(100100010);
            for (var i = 0; i < levels.Count; i++)
            {
                int itemId = levels[i];
                PlayerLevelItemXmlNodeVo playerLevels = BalancingXmlModel.GetItemVO<PlayerLevelItemXmlNodeVo>(itemId);

                if (playerLevels == null || playerLevels.Level != defenderVO.Level)
                {
                    continue;
                }

                return playerLevels.RequiredPowerForIncomingCastleAttack;
            }

            return -1;
        }

        /// <summary>
        /// Sends the new booster flags for the attacking hero, copied into a list, with usage set
        /// to ATTACK. RequestBattleInfo is passed to the lock condition together with the Lock
        /// behaviour.
        /// </summary>
        private void ChangeUnitBoosters(bool[] unitBoosters)
        {
            var data = new RequestChangeHeroToolTierSettingsNetwork
            {
                HeroId = CurrentProperties.AttackerVO.EntityId,
                NewSettings = new List<bool>(unitBoosters),
                Usage = new DataToolTierUsageNetwork {Value = DataToolTierUsageNetwork.DataToolTierUsageType.ATTACK}
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ChangeHeroToolTierSettings, data, new LockConditionVO(RequestBattleInfo, GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// The unused optional IProtoBuf parameter lets this method serve as the callback in
        /// ChangeUnitBoosters as well as be called directly. The request identifies the attacker,
        /// the defender and the server attack position.
        /// </summary>
        private void RequestBattleInfo(IProtoBuf protoBuf = null)
        {

            var data = new RequestGetPreBattleInfoNetwork
            {
                AttHeroId = CurrentProperties.AttackerVO.EntityId,
                DefEntityId = CurrentProperties.DefenderVO.EntityId,
                DefEntityType = CurrentProperties.DefenderVO.EntityType,
                MapId = CurrentProperties.ServerAttackPosition.MapId,
                PosX = CurrentProperties.ServerAttackPosition.X,
                PosY = CurrentProperties.ServerAttackPosition.Y,
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetPreBattleInfo, data, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        /// <summary>
        /// Converts the server attack position to a game coordinate and returns the outpost object
        /// found there, or null.
        /// </summary>
        private OutpostVO GetOutpost()
        {
            WorldMapObjectIdentifier identifier;
            var targetCoordinate = TerrainDataModel.ConvertToGameCoordinate(CurrentProperties.ServerAttackPosition);
            if (WorldMapObjectModel.TryGetTypeAtPosition(targetCoordinate.Position, DataEntityTypeNetwork.DataEntityTypeType.OUTPOST, out identifier))
            {
                return OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
            }

            return null;
        }

        /// <summary>
        /// A fake dialog only dispatches the fake start and closes, with no server traffic.
        /// </summary>
        private void StartBattle(bool destructionAttack, bool heroesReturnToCastle)
        {
            if (CurrentProperties.IsFakeBattleDialog)
            {
                FakeBattleStartSignal.Dispatch();
                RequestClose();
                return;
            }

            // When an outpost sits at the target, the defender in CurrentProperties is rewritten
            // to that outpost. Later requests built from CurrentProperties, including
            // RequestBattleInfo, then target the outpost.
            if (outpostVO != null)
            {
                CurrentProperties.DefenderVO.EntityType.Value = outpostVO.Identifier.ObjectType;
                CurrentProperties.DefenderVO.EntityId = outpostVO.Identifier.Id;
            }

            IntVector2 targetPos;
            // If the target object cannot be found, nothing is sent and the dialog stays open.
            if (!TryGetTargetPosition(out targetPos))
            {
                return;
            }

            // The target identifier set is handed to the path factory together with the target
            // position.
            var targetIds = new HashSet<WorldMapObjectIdentifier>
            {
                new WorldMapObjectIdentifier(CurrentProperties.DefenderVO.EntityType.Value, CurrentProperties.DefenderVO.EntityId)
            };

            // Every hero in HeroIds, the attacking hero included, gets its own path and movement
            // request. All of them are sent with IsSupport false and the same destruction and
            // return-home flags.
            for (var i = 0; i < CurrentProperties.HeroIds.Count; i++)
            {
                HeroVO heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, CurrentProperties.HeroIds[i]);
                List<int> directions = WorldMapPathFactory.GetPathDirectionsForAfar(heroVO, targetPos, targetIds);
                var context = new DataBattleContextNetwork()
                {
                    ActingHeroId = heroVO.ID,
                    IsSupport = false,
                    Destruction = destructionAttack,
                    ReturnHome = heroesReturnToCastle,
                    TargetEntityType = CurrentProperties.DefenderVO.EntityType,
                    TargetId = CurrentProperties.DefenderVO.EntityId
                };

                var data = new RequestMovementStartNetwork()
                {
                    Context = context,
                    Directions = directions,
                    HeroId = heroVO.ID
                };

                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.MovementStart, data, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }

            // Runs once, after all movement requests have been dispatched.
            CloseHistoryDialogsSignal.Dispatch();
        }

        /// <summary>
        /// Outputs the target object's position, or a default IntVector2 with false when the
        /// defender type or id resolves to nothing.
        /// </summary>
        private bool TryGetTargetPosition(out IntVector2 targetPos)
        {
            AWorldmapObject targetWorldObject = GetWorldObject(CurrentProperties.DefenderVO.EntityType.Value, CurrentProperties.DefenderVO.EntityId, GameEntityModel.CurrentKingdomType);
            if (targetWorldObject != null)
            {
                targetPos = targetWorldObject.Position;
                return true;
            }
            targetPos = new IntVector2();
            return false;
        }

        /// <summary>
        /// Maps a defender entity type to its model lookup, with AREA resolving to a castle. Any
        /// other type returns null.
        /// </summary>
        private AWorldmapObject GetWorldObject(DataEntityTypeNetwork.DataEntityTypeType entityType, int entityID, KingdomType kingdomType)
        {
            switch (entityType)
            {
                case DataEntityTypeNetwork.DataEntityTypeType.AREA:
                    return CastleModel.GetWorldObject(kingdomType, entityID);
                case DataEntityTypeNetwork.DataEntityTypeType.OUTPOST:
                    return OutpostModel.GetWorldObject(kingdomType, entityID);
                case DataEntityTypeNetwork.DataEntityTypeType.HERO:
                    return HeroModel.GetWorldObject(kingdomType, entityID);
                case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
                    return VillainModel.GetWorldObject(kingdomType, entityID);
                case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
                    return BossMonsterModel.GetWorldObject(kingdomType, entityID);                
            }
            return null;
        }

		#region Signal Handlers

        /// <summary>
        /// Opens the player info dialog for the given player id.
        /// </summary>
        private void ShowPlayerInfo(int playerId)
        {
            OpenPlayerInfoDialogSignal.Dispatch(playerId);
        }

        /// <summary>
        /// Offers all of the own player's heroes in the current kingdom and records this screen's
        /// identifiers as the previous screen. The required attack power is only set when the
        /// defender is a castle (AREA).
        /// </summary>
        private void AddHeroes()
        {
            var heroSelectionParameters = new BattleHeroListDialogPropertiesVO
            {
                HeroesList = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId),
                IsOffensiveBattle = true,
                PreviousScreenIdentifier = View.ScreenId,
                PreviousInstanceIdentifier = View.InstanceIdentifier
            };

            if (defenderVO.EntityType == DataEntityTypeNetwork.DataEntityTypeType.AREA)
            {
                heroSelectionParameters.RequiredAttackPower = GetRequiredAttackPower();
            }
            
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleHeroDialog", "Default"), heroSelectionParameters), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Sets the supporter panel and button state by defender type. Villains allow only assault
        /// with no supporters. Bosses allow supporters up to MaxAttSupporters and only the
        /// destruction button, using text index 1. Heroes hide supporters. Every other type uses
        /// the power check and a supporter cap read from a balancing property.
        /// </summary>
        private void UpdateSupporters()
        {
            switch (CurrentProperties.DefenderVO.EntityType.Value)
            {
                case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
                    View.ChangeSupportersHolderVisibility(false);
                    View.DestructionButtonVisibility = false;
                    View.AssaultButtonVisibility = true;
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
                    View.ChangeSupportersHolderVisibility(true);
                    View.SetAddHeroesButtonInteractable(true);
                    View.DestructionButtonVisibility = true;
                    View.DestructionButtonText.Index = 1;
                    View.AssaultButtonVisibility = false;
                    View.SetupSupporters(CurrentSupporters, CurrentProperties.MaxAttSupporters);
                    break;
                case DataEntityTypeNetwork.DataEntityTypeType.HERO:
                    View.ChangeSupportersHolderVisibility(false);
                    View.DestructionButtonVisibility = true;
                    View.DestructionButtonText.Index = 0;
                    View.AssaultButtonVisibility = true;
                    break;
                default:
                    View.ChangeSupportersHolderVisibility(true);
                    View.DestructionButtonVisibility = true;
                    View.DestructionButtonText.Index = 0;
                    View.AssaultButtonVisibility = true;
                    // When the power check fails, both battle buttons and the add-heroes button
                    // are disabled, and the not-enough-power callout is shown.
                    if (!CanStartBattle(defenderVO, attackerVO))
                    {
                        View.SetButtonsInteractability(false);
                        View.SetAddHeroesButtonInteractable(false);
                        View.SetButtonsCallouts(BattleErrorType.NotEnoughAttackPower);
                    }
                    else
                    {
                        View.SetButtonsInteractability(true);
                        View.SetAddHeroesButtonInteractable(true);
                        // Assault stays interactive only while no supporters are selected.
                        View.ChangeAssaultButtonInteractive(CurrentSupporters == 0);
                        View.SetButtonsCallouts(BattleErrorType.IsAssaultBattle);
                    }
                    View.SetupSupporters(CurrentSupporters, (int)BalancingXmlModel.GetPropertyItemVOById(101100143).DefaultValue);
                    break;
            }
        }

        /// <summary>
        /// Supporters are every selected hero except the attacker. Three hero ids give 2, a null
        /// list gives 0, and an empty list gives -1.
        /// </summary>
        private int CurrentSupporters
        {
            get
            {
                var supporters = 0;
                if (CurrentProperties.HeroIds != null)
                {
                    // subtract 1 cause attacking hero does not count as supporter
                    supporters = CurrentProperties.HeroIds.Count - 1;
                }
                return supporters;
            }
        }

        /// <summary>
        /// Runs only with at least two selected heroes; otherwise the bar is left unchanged. It
        /// adds each non-attacker hero's TotalAttackPower to the attacker's strength. For example,
        /// 500 plus supporters of 200 and 300 gives 1000 against the defender's strength.
        /// </summary>
        private void UpdatePowerBar(BattleParticipantVO attackerVO, BattleParticipantVO defenderVO)
        {
            if (CurrentProperties.HeroIds != null && CurrentProperties.HeroIds.Count > 1)
            {
                var additionalSupporterPower = 0;
                for (var i = 0; i < CurrentProperties.HeroIds.Count; i++)
                {
                    if (CurrentProperties.HeroIds[i] == CurrentProperties.AttackerVO.EntityId)
                    {
                        continue;
                    }

                    HeroEntity additionalSupporterEntity = GameEntityModel.GetHero(CurrentProperties.HeroIds[i]);
                    additionalSupporterPower += additionalSupporterEntity.TotalAttackPower;
                }

                var attackPower = attackerVO.BattleStrength + additionalSupporterPower;
                View.UpdatePowerBalanceBar(attackPower, defenderVO.BattleStrength);
            }
        }

        /// <summary>
        /// Stores the toggle as 1 or 0, the same encoding SetupView reads back.
        /// </summary>
        private void HeroesReturnToCastleChanged(bool active)
        {
            AccountPrefsController.SaveZoneInt(PreferenceKey.BattleReturnToCastle, active == true ? 1 : 0);
        }

        #endregion
    }
}

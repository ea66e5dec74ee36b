/*
 * Handles the server's battle-info reply. On an OK status it builds setup-dialog properties from
 * the message, then branches on BattleId. A BattleId of -1 goes to StartNewBattle, which either
 * pushes the properties into an already open BattleSetupDialog or opens that dialog for the
 * selected hero. Any other id goes to UpdateExistingBattle, which rewrites the stored BattleVO
 * from the message and notifies the attack warning list, battle views and name plates.
 * CreateDialogProperties runs before the branch, so its position lookup happens for both kinds of
 * reply.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.battles.signals;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace com.elroria.warlands.gameplay.battles {

	/// <summary>
	/// This command handles the response with the attack info
	/// </summary>
	public class BattleInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseBattleInfoNetwork> {
		#region Injects

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public AttackWarningModel AttackWarningModel { private get; set; }

		[Inject]
		public AttackWarningDataProvider AttackWarningDataProvider { private get; set; }

		[Inject]
		public UpdateBattleInformationSignal UpdateBattleInformationSignal { private get; set; }

		[Inject]
		public BattleParticipantVOFactory BattleParticipantVOFactory { private get; set; }

		[Inject]
		public ObjectNamePlateBattleSignal ObjectNamePlateBattleSignal { private get; set; }

		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		[Inject]
		public BattleStartInformationUpdatedSignal BattleStartInformationUpdatedSignal { private get; set; }

		[Inject]
		public IDialogModelReader DialogModel { private get; set; }

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		[Inject]
		public TerrainDataModel TerrainDataModel { private get; set; }

		[Inject]
		public OutpostModel OutpostModel { private get; set; }

		#endregion

		/// <summary>
		/// Creates the setup dialog properties and either opens/updates the setup dialog for a new battle or updates the existing battle
		/// </summary>
		public override void HandleResponse() {
			// Replies with any other status are dropped without touching models, dialogs or locks.
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK) {
				BattleSetupDialogPropertiesVO properties = CreateDialogProperties();
				// -1 marks a battle that does not exist yet; for example, BattleId 42 takes the
				// update path and -1 takes the setup dialog path.
				if (MessageObject.BattleId == -1) {
					StartNewBattle(properties);
				} else {
					UpdateExistingBattle();
				}
			}
		}

		private void UpdateExistingBattle() {
			BattleVO battle;
			// If no battle with this id is stored, the reply is ignored; nothing is created on
			// this path.
			if (BattleModel.TryGetBattleVoById(MessageObject.BattleId, out battle)) {
				battle.GlobalBattleStrengthAttacker = MessageObject.GlobalBattleStrengthAttacker;
				battle.GlobalBattleStrengthDefender = MessageObject.GlobalBattleStrengthDefender;

				battle.MainAttacker = BattleParticipantVOFactory.GetBattleParticipantVO(MessageObject.MainAttacker, true);
				battle.MainDefender = BattleParticipantVOFactory.GetBattleParticipantVO(MessageObject.MainDefender, false);

				// Supporter lists are rebuilt from scratch, so supporters missing from this
				// message disappear from the stored battle.
				battle.AttackSupporters = new List<BattleParticipantVO>();
				for (int i = 0; i < MessageObject.AttSupporters.Count; i++) {
					BattleParticipantVO vo = BattleParticipantVOFactory.GetBattleParticipantVO(MessageObject.AttSupporters[i], true);
					// Each attack supporter takes the main attacker's alliance name and id,
					// overwriting what the factory set, so every attacker shows the same alliance.
					vo.AllianceName = battle.MainAttacker.AllianceName;
					vo.AllianceId = battle.MainAttacker.AllianceId;
					battle.AttackSupporters.Add(vo);
				}

				battle.DefenderSupporters = new List<BattleParticipantVO>();
				for (int i = 0; i < MessageObject.DefSupporters.Count; i++) {
					BattleParticipantVO vo = BattleParticipantVOFactory.GetBattleParticipantVO(MessageObject.DefSupporters[i], false);
					vo.AllianceName = battle.MainDefender.AllianceName;
					vo.AllianceId = battle.MainDefender.AllianceId;
					battle.DefenderSupporters.Add(vo);
				}
				battle.MaxAttSupporters = MessageObject.MaxAttSupporters;
				battle.MaxDefSupporters = MessageObject.MaxDefSupporters;
				battle.AttackCavalryFraction = MessageObject.AttCavFraction;
				battle.AttackRangeFraction = MessageObject.AttRangeFraction;
				battle.AttackInfantryFraction = MessageObject.AttInfFraction;
				battle.DefenseCavalryFraction = MessageObject.DefCavFraction;
				battle.DefenseRangeFraction = MessageObject.DefRangeFraction;
				battle.DefenseInfantryFraction = MessageObject.DefInfFraction;
				// A null SpecialWorldMapObjectType counts as not on an outpost; the null test must
				// come first so Value is never read on null.
				battle.IsLocatedOnOutpost = MessageObject.SpecialWorldMapObjectType != null && MessageObject.SpecialWorldMapObjectType.Value == DataEntityTypeNetwork.DataEntityTypeType.OUTPOST;

				// The model is updated before the signals below, so listeners that look the battle
				// up by id read the new values.
				BattleModel.UpdateBattle(battle);

				// The warning entry is built from the already updated battle VO and then stored in
				// AttackWarningModel.
				AttackWarningModel.UpdateEntry(AttackWarningDataProvider.CreateOrUpdateWarningEntry(battle), true);
				UpdateBattleInformationSignal.Dispatch(battle.BattleId);
				ObjectNamePlateBattleSignal.Dispatch(battle.BattleId, ObjectNamePlateSignalType.Update);
			}
		}

		private void StartNewBattle(BattleSetupDialogPropertiesVO properties) {
			// The setup dialog is recognised by its asset id string; when it is already on screen,
			// its contents are refreshed through a signal instead of opening a second one.
			if (DialogModel.CurrentDialog != null && DialogModel.CurrentDialog.Id.AssetId == "BattleSetupDialog") {
				BattleStartInformationUpdatedSignal.Dispatch(properties);
			} else {
				// The hero list holds exactly one id, that of the hero currently selected in the
				// player's own active area.
				properties.HeroIds = new List<int> { GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId };
				bool ContainsLock = LockSystemModel.ContainsCustomLock(CustomLockReason.BattleInfo, "BattleInfoAfar");
				// The dialog opens if no BattleInfoAfar custom lock is held or if no dialog is
				// current; with the lock held and some dialog open, nothing is shown.
				if (!ContainsLock || DialogModel.CurrentDialog == null) {
					OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleSetupDialog", "Default"), properties), DialogPriority.ForceForeground);
					// Right after the dialog is opened, the BattleInfoAfar lock signal is sent
					// with false.
					CustomLockSignal.Dispatch(CustomLockReason.BattleInfo, "BattleInfoAfar", false);
				}
			}
			// This dispatch sits outside both branches, so every StartNewBattle call ends by
			// sending the BattleInfo lock signal with false.
			CustomLockSignal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", false);
		}

		private BattleSetupDialogPropertiesVO CreateDialogProperties() {
			IntVector2 TileCoordinates;
			// Starts as a default DataHexPointNetwork, and the dialog receives that value when
			// neither lookup below finds a position.
			DataHexPointNetwork ServerAttackPosition = new DataHexPointNetwork();
			// The defender's tile is looked up by entity type and id; when it is found, it is
			// converted to the server's hex position in the current kingdom.
			if (WorldMapObjectModel.TryGetPosition(new WorldMapObjectIdentifier(MessageObject.MainDefender.EntityType.Value, MessageObject.MainDefender.EntityId), out TileCoordinates)) {
				ServerAttackPosition = TerrainDataModel.ConvertToServerPosition(new Coordinate(TileCoordinates, GameEntityModel.CurrentKingdomType));
			}
			// check if battle at outpost
			else if (MessageObject.MainDefender.EntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.HERO) {
				// A hero defender with no map position of its own is matched against the current
				// kingdom's outposts by DefenderHeroId; the first matching outpost's position is
				// used and the search stops.
				List<OutpostVO> outposts = OutpostModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
				foreach (OutpostVO outpost in outposts) {
					if (outpost.DefenderHeroId == MessageObject.MainDefender.EntityId) {
						ServerAttackPosition = TerrainDataModel.ConvertToServerPosition(new Coordinate(outpost.Position, GameEntityModel.CurrentKingdomType));
						break;
					}
				}
			}
			// The main participants' raw network data, preparation times and troop fractions are
			// copied straight from the message; the position is the one resolved above.
			BattleSetupDialogPropertiesVO dialogProperties = new BattleSetupDialogPropertiesVO {
				AttackerVO = MessageObject.MainAttacker,
				DefenderVO = MessageObject.MainDefender,
				DestructionTime = MessageObject.BattlePreparationTimeForDestruction,
				AssaultTime = MessageObject.BattlePreparationTimeWithoutDestruction,
				AttackCavalryFraction = MessageObject.AttCavFraction,
				AttackRangeFraction = MessageObject.AttRangeFraction,
				AttackInfantryFraction = MessageObject.AttInfFraction,
				DefenseCavalryFraction = MessageObject.DefCavFraction,
				DefenseRangeFraction = MessageObject.DefRangeFraction,
				DefenseInfantryFraction = MessageObject.DefInfFraction,
				MaxAttSupporters = MessageObject.MaxAttSupporters,
				ServerAttackPosition = ServerAttackPosition
			};
			return dialogProperties;
		}
	}
}

/*
 * Applies a world-map battle update. On an OK status it first records each hero in the battle in
 * HeroModel with the battle's tile and side. It then creates the battle if its id is unknown, or
 * merges the new data into the stored BattleVO. Both paths refresh BattleModel, the attack warning
 * entry and the battle's name plate; only a new battle also fires the battle-started and status
 * signals. If the battle lies on the last clicked tile of the current kingdom, the ring menu
 * buttons are refreshed as the last step.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.battles.signals;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.battles {

	/// <summary>
	/// This command handles a response, which can contain a start or an update of a battle. Warning: This is also triggered for own but disclosed battles!
	/// </summary>
	public sealed class UpdateBattleNetworkResponseCommand : AGameServerMessageCommand<ResponseWorldMapUpdateBattleNetwork> {
		#region Injects

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public HeroModel HeroModel { get; set; }

		[Inject]
		public AttackWarningModel AttackWarningModel { private get; set; }

		[Inject]
		public AttackWarningDataProvider AttackWarningDataProvider { private get; set; }

		[Inject]
		public BattleVOFactory BattleVOFactory { private get; set; }

		[Inject]
		public BattleStartedSignal BattleStartedSignal { private get; set; }

		[Inject]
		public BattleParticipantUpdated BattleParticipantUpdated { private get; set; }

		[Inject]
		public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public HeroFactory HeroFactory { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		[Inject]
		public FogOfWarCalculation FogOfWarCalculation { private get; set; }

		[Inject]
		public RemoveHeroSignal RemoveHeroSignal { private get; set; }

		[Inject]
		public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { private get; set; }

		[Inject]
		public ObjectNamePlateBattleSignal ObjectNamePlateBattleSignal { private get; set; }

		[Inject]
		public ChangeBattleStatusSignal ChangeBattleStatusSignal { get; set; }

		#endregion

		/// <summary>
		/// Will update an existing battle or start a new one
		/// </summary>
		public override void HandleResponse() {
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK) {
				// Heroes are recorded before the battle is added, so AddBattleToModel can find the
				// main attacker in HeroModel by id.
				CreateHeroesFromBattleInformation();

				BattleVO battle;

				if (!BattleModel.TryGetBattleVoById(MessageObject.Battle.EntityId, out battle)) {
					// Here the out parameter holds no stored battle, and AddBattleToModel replaces
					// it with a new VO built from the message.
					battle = AddBattleToModel(battle);
				} else {
					battle = UpdateBattleVOInModel(battle);
				}

				// Both the kingdom and the tile must match; a battle on the same tile in another
				// kingdom does not refresh the ring menu.
				if (battle.Coordinate.KingdomType == GameEntityModel.CurrentKingdomType) {
					if (battle.Coordinate.Position == WorldMapObjectModel.LastCoordinatesClicked) {
						ForceUpdateRingMenuButtonsSignal.Dispatch();
					}
				}
			}
		}

		private BattleVO UpdateBattleVOInModel(BattleVO battleVO) {
			// References to the supporter lists are kept from before the factory merges in the
			// message, so they can be compared with the lists afterwards.
			List<BattleParticipantVO> oldAttackSupporters = battleVO.AttackSupporters;
			List<BattleParticipantVO> oldDefenderSupporters = battleVO.DefenderSupporters;
			BattleVOFactory.UpdateBattle(MessageObject.Battle, battleVO);

			// New attack supporters are searched for only when the count changed, and each current
			// supporter whose EntityId is not in the old list fires BattleParticipantUpdated with
			// true; for example, old ids [5,7] and new [5,7,9] dispatch once, for 9.
			if (oldAttackSupporters.Count != battleVO.AttackSupporters.Count) {
				for (int i = 0; i < battleVO.AttackSupporters.Count; i++) {
					bool newSupporter = true;
					int j = 0;
					while (j < oldAttackSupporters.Count) {
						if (battleVO.AttackSupporters[i].EntityId == oldAttackSupporters[j].EntityId) {
							newSupporter = false;
							break;
						} else {
							j += 1;
						}
					}
					if (newSupporter) {
						BattleParticipantUpdated.Dispatch(battleVO, battleVO.AttackSupporters[i].EntityId, true);
					}
				}
			}
			// The same check for defenders, dispatching with false for the defending side.
			if (oldDefenderSupporters.Count != battleVO.DefenderSupporters.Count) {
				for (int i = 0; i < battleVO.DefenderSupporters.Count; i++) {
					bool newSupporter = true;
					int j = 0;
					while (j < oldDefenderSupporters.Count) {
						if (battleVO.DefenderSupporters[i].EntityId == oldDefenderSupporters[j].EntityId) {
							newSupporter = false;
							break;
						} else {
							j += 1;
						}
					}
					if (newSupporter) {
						BattleParticipantUpdated.Dispatch(battleVO, battleVO.DefenderSupporters[i].EntityId, false);
					}
				}
			}
			// The merged battle is stored before the warning entry and name plate are refreshed
			// from it.
			BattleModel.UpdateBattle(battleVO);
			AttackWarningModel.UpdateEntry(AttackWarningDataProvider.CreateOrUpdateWarningEntry(battleVO), true);
			ObjectNamePlateBattleSignal.Dispatch(battleVO.BattleId, ObjectNamePlateSignalType.Update);

			return battleVO;
		}

		private BattleVO AddBattleToModel(BattleVO battle) {
			battle = BattleVOFactory.CreateBattle(MessageObject.Battle);
			BattleModel.UpdateBattle(battle);
			AttackWarningModel.UpdateEntry(AttackWarningDataProvider.CreateOrUpdateWarningEntry(battle), true);
			// A newly seen battle is announced, its status is set to ON_WORLD_MAP_BATTLE and a
			// name plate is added, whereas updates only refresh the existing plate.
			BattleStartedSignal.Dispatch(battle.BattleId);
			ChangeBattleStatusSignal.Dispatch(battle.BattleId, DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP_BATTLE);
			ObjectNamePlateBattleSignal.Dispatch(battle.BattleId, ObjectNamePlateSignalType.Add);
			// The main attacker's map object moves to the battle tile when HeroModel knows that
			// hero in the current kingdom.
			HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, battle.MainAttacker.EntityId);
			if (hero != null) {
				UpdateWorldMapObjectModel(hero);
			}
			return battle;
		}

		private void CreateHeroesFromBattleInformation() {
			DataBattleNetwork battle = MessageObject.Battle;
			// The server position is converted once, and every participant gets the resulting
			// tile.
			Coordinate coordinate = TerrainDataModel.ConvertToGameCoordinate(battle.Position);
			IntVector2 battlePosition = coordinate.Position;
			UpdateHero(battle.MainAttacker, battlePosition, true);
			// MainDefenderHero may be null, and UpdateHero returns early for null input.
			UpdateHero(battle.MainDefenderHero, battlePosition, false);
			for (int i = 0; i < battle.AttackSupporters.Count; i++) {
				UpdateHero(battle.AttackSupporters[i], battlePosition, true);
			}
			for (int i = 0; i < battle.DefenseSupporters.Count; i++) {
				UpdateHero(battle.DefenseSupporters[i], battlePosition, false);
			}
		}

		private void UpdateHero(DataWorldMapHeroNetwork networkHero, IntVector2 battlePosition, bool isAttacker) {
			if (networkHero == null) {
				return;
			}
			// The hero is looked up in the kingdom given by its own position's map id; an unknown
			// hero is created from the network data and added first.
			HeroVO heroVO = HeroModel.GetWorldObject((KingdomType)networkHero.Position.MapId, networkHero.EntityId);
			if (heroVO == null) {
				heroVO = HeroFactory.CreateHeroVO(networkHero);
				HeroModel.AddWorldObject(heroVO);
			}
			// Every participant, whether already known or new, gets the battle tile and its side.
			heroVO.CurrentBattlePosition = battlePosition;
			heroVO.IsDefenderInCurrentBattle = !isAttacker;
			// Only heroes in the current kingdom are moved on the world map, but the update signal
			// is sent for every hero.
			if (heroVO.KingdomType == GameEntityModel.CurrentKingdomType) {
				UpdateWorldMapObjectModel(heroVO);
			}
			UpdateHeroNetworkSignal.Dispatch(heroVO);
		}

		private void UpdateWorldMapObjectModel(HeroVO hero) {
			// Heroes in battle are placed at the battle tile, and all others at their own
			// position.
			WorldMapObjectModel.Update(hero.Identifier, hero.IsInBattle ? hero.CurrentBattlePosition : hero.Position);
		}
	}
}

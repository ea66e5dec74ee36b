/*
 * Builds BattleParticipantVO objects from four network shapes: full battle-info participants,
 * world-map heroes, castles and NPCs. Each overload copies the identity fields, then sets IsOwn,
 * Level and loot according to whether the participant belongs to the local player, which it reads
 * from the injected entity model. VILLAIN and BOSS_MONSTER participants get a localized display
 * name in place of the server name and an empty player name.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.battles {
	public class BattleParticipantVOFactory {
		#region injection

		[Inject]
		public IGameEntityModelReader GameEntityModel { get; set; }

		[Inject]
		public IHeroModelReader HeroModel { get; set; }

		[Inject]
		public BossMonsterModel BossMonsterModel { get; set; }

		#endregion injection

		/// <summary>
		/// Localization keys for NPC display names; only the battle-info overload chooses the
		/// villain key by kingdom, while the other overloads use the main-kingdom key.
		/// </summary>
		private const string NpcMainTextID = "npc_mainKingdom";

		private const string NpcIceTextID = "npc_iceKingdom";

		private const string NpcSwampTextID = "npc_swampKingdom";

		private const string DragonTextID = "event_allianceRaid_dragon_title";

		private const string BoarTextID = "event_allianceRaid_boar_title";

		#region use /in full battle information

		/// <summary>
		/// isAttacker chooses which side's tool settings and battle strength are copied, because
		/// the participant data carries both attack and defense values.
		/// </summary>
		public BattleParticipantVO GetBattleParticipantVO(DataIBattleParticipantViewNetwork participantData, bool isAttacker) {
			BattleParticipantVO battleParticipantVO = new BattleParticipantVO {
				EntityId = participantData.EntityId,
				EntityType = participantData.EntityType.Value,
				Name = participantData.Name,
				PlayerId = participantData.PlayerId,
				PlayerName = participantData.PlayerName,
				Loot = participantData.Loot,
				AllianceName = participantData.AllianceName,
				Honor = participantData.HonorAmount
			};

			// Heroes take their skin and alliance id from the HeroVO known in the current kingdom;
			// if HeroModel has no such hero, both fields are left as they are.
			if (participantData.EntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.HERO) {
				HeroVO heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, participantData.EntityId);
				if (heroVO != null) {
					battleParticipantVO.SkinId = heroVO.SkinID;
					battleParticipantVO.AllianceId = heroVO.AllianceId;
				}
			}

			// when battle participant is own base
			if (participantData.PlayerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId) {
				// Ownership is decided by comparing the participant's player id with the local
				// player's entity id; own heroes also get their total loot computed.
				if (participantData.EntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.HERO) {
					HeroEntity heroEntity = GameEntityModel.GetHero(battleParticipantVO.EntityId);
					// Total loot is the hero's loot stat plus the soldier loot capacity cast to
					// int, which drops the fraction; for example, 500 and 120.7 give 620.
					battleParticipantVO.TotalLoot = heroEntity.StatLootCapacity + (int)GameEntityModel.OwnPlayer.CalculateSoldierLootCapacity(heroEntity);
				}
				// Own participants take their level from PlayerLevel, while others use Level
				// below.
				battleParticipantVO.Level = participantData.PlayerLevel;
				// Tool settings are copied for own participants and for foreign ones in the
				// default case, but never for villains or boss monsters.
				battleParticipantVO.ToolSettings = isAttacker ? participantData.AttackToolSettings : participantData.DefenseToolSettings;
				battleParticipantVO.BattleStrength = isAttacker ? participantData.AttackBattleStrength : participantData.DefenseBattleStrength;
				battleParticipantVO.IsOwn = true;
			} else {
				// not own base
				battleParticipantVO.BattleStrength = isAttacker ? participantData.AttackBattleStrength : participantData.DefenseBattleStrength;
				battleParticipantVO.Level = participantData.Level;

				switch (battleParticipantVO.EntityType) {
					case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
						// Villains have no player name, and their display name becomes
						// kingdom-specific localized text; kingdoms other than Ice and Swamp fall
						// back to the main-kingdom key.
						battleParticipantVO.PlayerName = string.Empty;
						string key;
						switch (GameEntityModel.CurrentKingdomType) {
							case com.elroria.warlands.gameplay.gameEntity.entities.area.enums.KingdomType.IceKingdom:
								key = NpcIceTextID;
								break;
							case com.elroria.warlands.gameplay.gameEntity.entities.area.enums.KingdomType.SwampKingdom:
								key = NpcSwampTextID;
								break;
							default:
								key = NpcMainTextID;
								break;
						}
						battleParticipantVO.Name = Localize.Text(key);
						break;
					case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
						// A boss monster takes its skin from BossMonsterModel when that model
						// knows it, and always shows the dragon title.
						NpcVO bossMonsterVO = BossMonsterModel.GetWorldObject(GameEntityModel.CurrentKingdomType, battleParticipantVO.EntityId);
						if (bossMonsterVO != null) {
							battleParticipantVO.SkinId = bossMonsterVO.SkinID;
						}
						battleParticipantVO.PlayerName = string.Empty;
						battleParticipantVO.Name = Localize.Text(DragonTextID);
						break;
					default:
						battleParticipantVO.ToolSettings = isAttacker ? participantData.AttackToolSettings : participantData.DefenseToolSettings;
						break;
				}
			}
			return battleParticipantVO;
		}

		#endregion use /in full battle information

		#region use / in Battle data

		/// <summary>
		/// In this world-map hero overload, alliance id and skin come straight from the network
		/// data, with no HeroModel lookup.
		/// </summary>
		public BattleParticipantVO GetBattleParticipantVO(DataWorldMapHeroNetwork participantData) {
			BattleParticipantVO battleParticipantVO = new BattleParticipantVO {
				EntityId = participantData.EntityId,
				EntityType = participantData.Type.Value,
				Name = participantData.Name,
				PlayerId = participantData.OwnerId,
				PlayerName = participantData.PlayerName,
				AllianceName = participantData.AllianceName,
				AllianceId = participantData.AllianceId,
				SkinId = participantData.SkinId
			};

			// when battle participant is own base
			if (participantData.OwnerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId) {
				// For own heroes, loot is computed from the hero entity and the level is read from
				// the owning player object rather than from the network data.
				HeroEntity heroEntity = GameEntityModel.GetHero(battleParticipantVO.EntityId);
				battleParticipantVO.TotalLoot = heroEntity.StatLootCapacity + (int)GameEntityModel.OwnPlayer.CalculateSoldierLootCapacity(heroEntity);
				battleParticipantVO.IsOwn = true;
				battleParticipantVO.Level = GameEntityModel.GetPlayer(participantData.OwnerId).GetLevel();
			} else {
				// not own base
				battleParticipantVO.Level = participantData.Level;

				switch (battleParticipantVO.EntityType) {
					case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
						// Here villains use the main-kingdom name whatever kingdom is current.
						battleParticipantVO.Name = Localize.Text(NpcMainTextID);
						battleParticipantVO.PlayerName = string.Empty;
						break;
					case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
						battleParticipantVO.Name = Localize.Text(DragonTextID);
						battleParticipantVO.PlayerName = string.Empty;
						break;
				}
			}
			return battleParticipantVO;
		}

		#endregion use / in Battle data

		/// <summary>
		/// In the castle overload, Level comes from the network data in both branches, only IsOwn
		/// depends on ownership, and Name is never set.
		/// </summary>
		public BattleParticipantVO GetBattleParticipantVO(DataWorldMapCastlesFullViewNetwork participantData) {
			BattleParticipantVO battleParticipantVO = new BattleParticipantVO {
				EntityId = participantData.EntityId,
				EntityType = participantData.Type.Value,
				PlayerId = participantData.OwnerId,
				PlayerName = participantData.OwnerName,
				AllianceName = participantData.AllianceName,
				AllianceId = participantData.AllianceId,
				SkinId = participantData.SkinId
			};

			if (participantData.OwnerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId) {
				battleParticipantVO.IsOwn = true;
				battleParticipantVO.Level = participantData.Level;
			} else {
				battleParticipantVO.Level = participantData.Level;
			}
			return battleParticipantVO;
		}

		/// <summary>
		/// In the NPC overload, PlayerId is fixed at -1 and IsOwn at false regardless of the data;
		/// only VILLAIN and BOSS_MONSTER get a localized name, and other types leave Name unset.
		/// </summary>
		public BattleParticipantVO GetBattleParticipantVO(DataINpcFullViewNetwork participantData) {
			BattleParticipantVO battleParticipantVO = new BattleParticipantVO {
				EntityId = participantData.EntityId,
				EntityType = participantData.Type.Value,
				PlayerId = -1,
				PlayerName = participantData.OwnerName,
				SkinId = participantData.SkinId,
				IsOwn = false,
				Level = participantData.Level
			};

			switch (battleParticipantVO.EntityType) {
				case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
					battleParticipantVO.Name = Localize.Text(NpcMainTextID);
					battleParticipantVO.PlayerName = string.Empty;
					battleParticipantVO.Level = participantData.Level;
					break;
				case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
					battleParticipantVO.Name = Localize.Text(DragonTextID);
					battleParticipantVO.PlayerName = string.Empty;
					battleParticipantVO.Level = participantData.Level;
					break;
			}
			return battleParticipantVO;
		}
	}
}

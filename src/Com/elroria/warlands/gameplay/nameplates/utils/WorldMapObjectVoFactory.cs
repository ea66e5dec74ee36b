/*
 * Builds the data objects that the world map's nameplates and selection read, from the injected
 * game models and a configuration passed to Init. GetInfoForPosition picks one thing to select on
 * a tile: a battle first, then the first boss, villain, area, treasure or outpost in the tile's
 * list, and otherwise its heroes, as a group when there are several. Each GetViewVO overload fills
 * a WorldMapObjectViewVO for one kind of object. It adds sections to ToDisplay and writes the
 * matching Names, Stats, FloatStats, EndTimeStamps and Colorings slots through the private Add
 * helpers. An object counts as selected when its tile equals the last clicked coordinates. Init
 * must run before any GetViewVO, because colors, canvas offsets and localization keys all come
 * from visualConfig.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Elroria.Core.Localization;
using com.elroria.warlands.utils;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.vos;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;

namespace com.elroria.warlands.gameplay.nameplates.utils
{
	/// <summary>
	/// Holds no game state of its own; every lookup goes to the models injected through the
	/// [Inject] properties, so results change as those models change.
	/// </summary>
	public class WorldMapObjectVoFactory
	{
		/// <summary>
		/// Set only by Init and null until then; SetColoring, GetNpcName and each GetViewVO
		/// overload read it for colors, offsets, transparency and text keys.
		/// </summary>
		private ObjectNameConfiguration visualConfig;


		/// <summary>
		/// Dependencies arrive through the injected property setters after construction, so the
		/// constructor cannot use any model.
		/// </summary>
		public WorldMapObjectVoFactory()
		{
		}

		/// <summary>
		/// The private getters let only this class read the injected models, while the injector
		/// writes them from outside.
		/// </summary>
		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }
		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }
		[Inject]
		public IVillainModelReader VillainModel { private get; set; }
		[Inject]
		public BossMonsterModel BossMonsterModel { private get; set; }
		[Inject]
		public TreasuresModel TreasuresModel { private get; set; }
		[Inject]
		public BattleModel BattleModel { private get; set; }
		[Inject]
		public ICastleModelReader CastleModel { private get; set; }
		[Inject]
		public AlliancesModel AlliancesModel { private get; set; }
		[Inject]
		public FogOfWarCalculation FogOfWarCalculation { private get; set; }
		[Inject]
		public OutpostModel OutpostModel { private get; set; }

		/// <summary>
		/// Calling Init again replaces the configuration for every later call.
		/// </summary>
		public void Init(ObjectNameConfiguration configuration)
		{
			visualConfig = configuration;
		}

		/// <summary>
		/// Returns a selection ready info for the objects at the specified position,
		/// or an empty info if the position carries no visual objects.
		/// </summary>
		public WorldMapObjectSelectionInfoVO GetInfoForPosition(IntVector2 position)
		{
			// Fog is computed once for the tile and only affects boss and villain selection below.
			bool isInFogOfWar = FogOfWarCalculation.IsInFogOfWar(position);
			// Pairs the tile with the current kingdom so the battle lookup is confined to that
			// kingdom.
			Coordinate coordinate = new Coordinate(position, GameEntityModel.CurrentKingdomType);


			// Select Battles

			List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(coordinate);
			// A battle on the tile wins over every other object; when several battles share the
			// tile, only the first in the model's list is returned.
			if (battles.Count > 0)
			{
				return new WorldMapObjectSelectionInfoVO(battles[0]);
			}


			// Select Objects

			List<WorldMapObjectIdentifier> objects = WorldMapObjectModel.GetObjectsInPosition(position);
			if (objects.Count > 0)
			{
				// Heroes are collected rather than returned at once, because a tile may hold
				// several of them and any other listed object type takes precedence.
				List<int> heroIds = new List<int>();
				for (int i = 0; i < objects.Count; i++)
				{
					WorldMapObjectIdentifier worldObject = objects[i];
					// Object types with no case here are skipped, and the first boss, villain,
					// area, treasure or outpost found ends the loop, so later entries are never
					// examined.
					switch (worldObject.ObjectType)
					{
						case DataEntityTypeType.HERO:
							heroIds.Add(worldObject.Id);
							break;

						case DataEntityTypeType.BOSS_MONSTER:
							// A boss or villain hidden by fog returns an empty info, which stops
							// the search, so nothing else on that tile becomes selectable.
							if (isInFogOfWar)
							{
								return new WorldMapObjectSelectionInfoVO();
							}

							return new WorldMapObjectSelectionInfoVO(BossMonsterModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldObject.Id));

						case DataEntityTypeType.VILLAIN:
							if (isInFogOfWar)
							{
								return new WorldMapObjectSelectionInfoVO();
							}

							return new WorldMapObjectSelectionInfoVO(VillainModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldObject.Id));

						// Area identifiers are resolved through the castle model.
						case DataEntityTypeType.AREA:
							return new WorldMapObjectSelectionInfoVO(CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldObject.Id));

						case DataEntityTypeType.TREASURE:
							return new WorldMapObjectSelectionInfoVO(TreasuresModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldObject.Id));

						case DataEntityTypeType.OUTPOST:
							return new WorldMapObjectSelectionInfoVO(OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldObject.Id));
					}
				}

				// With two or more heroes, a GroupVO carrying their ids and the tile is built,
				// which GetViewVO(GroupVO) later renders; for example, ids 4 and 9 give a group of
				// two.
				if (heroIds.Count > 1)
				{
					return new WorldMapObjectSelectionInfoVO(new GroupVO { HeroIds = heroIds, Position = position });
				}

				return new WorldMapObjectSelectionInfoVO(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroIds[0]));
			}

			// A tile with neither battles nor objects gives an empty info.
			return new WorldMapObjectSelectionInfoVO();
		}

		/// <summary>
		/// Builds a castle nameplate. The player's own castle shows either the selected hero, when
		/// that hero stands there off the world map, or the player's name, with honor and shield or
		/// stats when selected. Other castles show the owner's name and level, then honor and stats
		/// when selected, or the alliance name when not.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(CastleVO castleVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(castleVO.Position);

			// The coloring is computed once and reused for whichever name section the branches
			// below add.
			ObjectNameColoring coloring = GetColoring(castleVO);

			ObjectNameRelationship relationship = GetRelationship(castleVO.PlayerId, castleVO.AllianceId);
			if (relationship == ObjectNameRelationship.Own)
			{
				viewVO.Priority = ObjectNameViewPriority.Own;

				HeroEntity heroOntopOfCastle;
				HeroVO hero;
				// Fetches the hero currently selected in the active area, both its world map VO
				// and its entity.
				GetSelectedHeroVos(out hero, out heroOntopOfCastle);


				// Selected hero is at the castle

				if (!hero.Status.IsOnWorldmap() && hero.Position == castleVO.Position)
				{
					// The name comes from the VO, but the level comes from the hero entity.
					AddHeroName(viewVO, hero, coloring, heroOntopOfCastle.GetLevel());

					AddHeroStats(viewVO, GameEntityModel.GetHero(hero.ID));
				}
				else
				{
					PlayerEntity player = GameEntityModel.OwnPlayer;

					AddPlayerName(viewVO, player.PlayerData.Name, coloring);

					if (isSelected)
					{
						// Reads the own player's integer value under this fixed key and shows it,
						// number-formatted, in the honor section.
						AddHonorAmount(viewVO, player.GetIntValue(101100124));

						AddCastleStatsOrCountDown(viewVO, castleVO);
					}
				}
			}
			else
			{
				viewVO.Priority = ObjectNameViewPriority.OtherCastles;
				// IsHonorable is copied only for castles of other players.
				viewVO.IsHonorable = castleVO.IsHonorable;
				AddPlayerName(viewVO, castleVO.OwnerName, coloring, castleVO.PlayerLevel);

				if (isSelected)
				{
					// The token uses the client-side entity type enum, not the network enum
					// imported at the top. HasEntity is checked first, so honor appears only when
					// that player's data is loaded.
					GameEntityToken playerToken = new GameEntityToken(castleVO.PlayerId, com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType.PLAYER);
					if (GameEntityModel.HasEntity(playerToken))
					{
						PlayerEntity player = GameEntityModel.GetPlayer(castleVO.PlayerId);
						if (player != null)
						{
							AddHonorAmount(viewVO, player.GetIntValue(101100124));
						}
					}

					// Stats or the shield countdown are added even when no honor could be shown.
					AddCastleStatsOrCountDown(viewVO, castleVO);
				}
				else
				{
					// The alliance name is added only when the castle is not selected, because
					// both the honor and alliance sections write Names[1].
					AddAllianceName(viewVO, castleVO.AllianceName);
				}
			}

			if (isSelected)
			{
				// Selection overrides whatever priority the branches above set, and it switches to
				// the larger selected canvas offset.
				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
			}

			return viewVO;
		}

		/// <summary>
		/// Builds an outpost nameplate. Owned outposts show the owner's name, and their alliance
		/// name when unselected. Unowned outposts show the configured outpost text with neutral
		/// coloring and the outpost type's level. Selection adds either defense stats or production
		/// stats.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(OutpostVO outpostVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(outpostVO.Position);

			ObjectNameColoring coloring = GetColoring(outpostVO);

			if (!string.IsNullOrEmpty(outpostVO.OwnerName))
			{
				AddPlayerName(viewVO, outpostVO.OwnerName, coloring);

				if (!isSelected)
				{
					AddAllianceName(viewVO, outpostVO.AllianceName);
				}
			}
			else
			{
				// An empty or null owner name means the outpost has no owner, so a generic
				// localized label replaces a player name.
				AddOutpostName(viewVO, Localize.Text(visualConfig.Outpost), ObjectNameColoring.Other, outpostVO.OutpostType.Level);
			}

			if (isSelected)
			{
				// A DefenderHeroId of -1 means no hero defends the outpost, so the plain stats
				// layout is used instead of the defense layout.
				if (outpostVO.DefenderHeroId != -1)
				{
					AddOutpostDefenseStats(viewVO, outpostVO);
				}
				else
				{
					AddOutpostStats(viewVO, outpostVO);
				}

				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
			}

			return viewVO;
		}

		/// <summary>
		/// Builds a battle nameplate. Several battles on one coordinate collapse into a single
		/// counter plate with a battle count and a hero count; a lone battle shows attacker versus
		/// defender, plus stats and a countdown when selected.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(BattleVO battleVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(battleVO.Coordinate.Position);

			List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(battleVO.Coordinate);
			if (battles.Count > 1)
			{
				viewVO.Priority = ObjectNameViewPriority.Multi;
				AddBattlesCount(viewVO, battles.Count);

				int heroAmount = 0;
				for(int i = 0; i < battles.Count; i++)
				{
					BattleVO b = battles[i];
					// Each battle counts its main attacker and main defender, which is the 2, plus
					// all supporters. For example, battles with supports 1+0 and 2+3 give 3+7=10
					// heroes.
					heroAmount += b.SupportAttackerCount + b.SupportDefenderCount + 2;
				}

				AddHeroesCount(viewVO, heroAmount);
			}
			else
			{
				viewVO.Priority = ObjectNameViewPriority.Battle;
				// A lone battle shows both main participants, each in its own color slot.
				AddBattleVs(viewVO, battleVO);

				if (isSelected)
				{
					AddBattleStats(viewVO, battleVO);
					AddBattleCountDown(viewVO, battleVO);
				}
			}

			if (isSelected)
			{
				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
			}

			return viewVO;
		}

		/// <summary>
		/// Builds a hero nameplate. Own heroes show their name and level, and their stats when the
		/// hero is the selected one or its tile is clicked. Allied and enemy heroes show the
		/// owner's name and level, with alliance and strength stats only when selected.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(HeroVO heroVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(heroVO.Position);

			ObjectNameRelationship relationship = GetRelationship(heroVO.PlayerId, heroVO.AllianceId);
			if (relationship == ObjectNameRelationship.Own)
			{
				viewVO.Priority = ObjectNameViewPriority.Own;

				SetColoring(viewVO, ObjectNameColoring.Own, 0);

				HeroEntity heroEntity = GameEntityModel.GetHero(heroVO.ID);
				AddHeroName(viewVO, heroVO, ObjectNameColoring.Own, heroEntity.GetLevel());

				// The selected hero here is read from OwnActiveArea, so the player's currently
				// selected hero keeps its stats visible even when another tile was clicked.
				int selectedHeroId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;

				if (heroVO.ID == selectedHeroId || isSelected)
				{
					AddHeroStats(viewVO, heroEntity);
				}
			}
			else
			{
				if (relationship == ObjectNameRelationship.Allied)
				{
					viewVO.Priority = ObjectNameViewPriority.AlliedHero;
					AddPlayerName(viewVO, heroVO.OwnerName, ObjectNameColoring.Alliance, heroVO.PlayerLevel);
				}
				else
				{
					// IsHonorable is only copied for enemy heroes, not for allied ones.
					viewVO.IsHonorable = heroVO.IsHonorable;
					viewVO.Priority = ObjectNameViewPriority.EnemyHeroes;
					AddPlayerName(viewVO, heroVO.OwnerName, ObjectNameColoring.Other, heroVO.PlayerLevel);
				}

				if (isSelected)
				{
					// The alliance name is looked up by id and is added only if the alliance model
					// has that alliance.
					AddAllianceName(viewVO, heroVO.AllianceId);

					// This overload uses the VO's strengths and leaves both loot slots at -1.
					AddHeroStats(viewVO, heroVO);
				}
			}

			if (isSelected)
			{
				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
			}

			return viewVO;
		}

		/// <summary>
		/// Builds a nameplate for a villain or boss. The name text is empty unless selected, but
		/// the name section is still added so the level shows. Unselected NPCs in fog get the
		/// configured transparency.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(NpcVO npcVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(npcVO.Position);

			// The name depends on both the NPC's entity type and the current kingdom.
			AddPlayerName(viewVO, isSelected ? GetNpcName(npcVO.Identifier.ObjectType, GameEntityModel.CurrentKingdomType) : string.Empty, ObjectNameColoring.NPC, npcVO.PlayerLevel);

			if (isSelected)
			{
				viewVO.Priority = ObjectNameViewPriority.Selected;

				AddNpcStats(viewVO, npcVO);

				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.Priority = ObjectNameViewPriority.NPC;
				viewVO.CanvasOffset = visualConfig.CanvasOffset;

				if (FogOfWarCalculation.IsInFogOfWar(npcVO.Position))
				{
					viewVO.AlphaValue = visualConfig.NpcTransparency;
				}
			}

			return viewVO;
		}

		/// <summary>
		/// Builds the plate for several heroes on one tile. If the player's selected hero stands
		/// there, or fights there while in battle, its name and stats are shown; otherwise only the
		/// number of heroes is shown.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(GroupVO groupVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(groupVO.Position);
			int heroCount = groupVO.HeroIds.Count;

			viewVO.Priority = ObjectNameViewPriority.Multi;

			HeroEntity heroEntity;
			HeroVO heroVO;
			GetSelectedHeroVos(out heroVO, out heroEntity);

			// A hero in battle is matched by its battle position rather than its map position.
			IntVector2 heroPosition = heroVO.IsInBattle ? heroVO.CurrentBattlePosition : heroVO.Position;
			if (heroPosition == groupVO.Position)
			{
				AddHeroName(viewVO, heroVO, ObjectNameColoring.Own, heroEntity.GetLevel());
				AddHeroStats(viewVO, heroEntity);
			}
			else
			{
				AddHeroesCount(viewVO, heroCount);
			}

			if (isSelected)
			{
				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
			}
			else
			{
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
			}

			return viewVO;
		}

		/// <summary>
		/// Builds a treasure nameplate whose text appears only when selected. An alpha of 0 hides
		/// the unselected plate entirely, and 1 shows it fully.
		/// </summary>
		public WorldMapObjectViewVO GetViewVO(TreasureVO treasureVO)
		{
			WorldMapObjectViewVO viewVO = new WorldMapObjectViewVO();

			bool isSelected = TestSelected(treasureVO.Position);

			string treasureName = isSelected ? Localize.Text(visualConfig.Treasure) : string.Empty;
			AddPlayerName(viewVO, treasureName, ObjectNameColoring.NPC);

			if (isSelected)
			{
				viewVO.Priority = ObjectNameViewPriority.Selected;
				viewVO.CanvasOffset = visualConfig.CanvasOffsetSelected;
				viewVO.AlphaValue = 1f;
			}
			else
			{
				viewVO.Priority = ObjectNameViewPriority.NPC;
				viewVO.CanvasOffset = visualConfig.CanvasOffset;
				viewVO.AlphaValue = 0F;
			}

			return viewVO;
		}

		/// <summary>
		/// Uses exact equality with the last clicked tile, so all objects on that one tile count as
		/// selected together.
		/// </summary>
		private bool TestSelected(IntVector2 position)
		{
			return WorldMapObjectModel.LastCoordinatesClicked == position;
		}

		/// <summary>
		/// Decides own, allied or enemy. An own alliance id of -1 means no alliance, so two players
		/// who both lack an alliance are enemies: own -1 and other -1 give Enemy, while own 7 and
		/// other 7 give Allied.
		/// </summary>
		private ObjectNameRelationship GetRelationship(int playerId, int allianceId)
		{
			PlayerEntity ownPlayer = GameEntityModel.OwnPlayer;

			if (playerId == ownPlayer.GameEntityToken.EntityId)
			{
				return ObjectNameRelationship.Own;
			}

			if (ownPlayer.PlayerData.AllianceId != -1 && allianceId == ownPlayer.PlayerData.AllianceId)
			{
				return ObjectNameRelationship.Allied;
			}

			return ObjectNameRelationship.Enemy;
		}

		/// <summary>
		/// Picks the localized villain or boss name for the kingdom. Any other kingdom or entity
		/// type falls back to the main kingdom's villain text.
		/// </summary>
		private string GetNpcName(DataEntityTypeType type, KingdomType kingdomType)
		{
			switch (kingdomType)
			{
				case KingdomType.MainKingdom:
					switch (type)
					{
						case DataEntityTypeType.VILLAIN:
							return Localize.Text(visualConfig.NpcGreenKingdom);
						case DataEntityTypeType.BOSS_MONSTER:
							return Localize.Text(visualConfig.DragonGreenKingdom);
					}
					break;
				case KingdomType.IceKingdom:
					switch (type)
					{
						case DataEntityTypeType.VILLAIN:
							return Localize.Text(visualConfig.NpcIceKingdom);
						case DataEntityTypeType.BOSS_MONSTER:
							return Localize.Text(visualConfig.DragonIceKingdom);
					}
					break;
				case KingdomType.SwampKingdom:
					switch (type)
					{
						case DataEntityTypeType.VILLAIN:
							return Localize.Text(visualConfig.NpcSwampKingdom);
						case DataEntityTypeType.BOSS_MONSTER:
							return Localize.Text(visualConfig.DragonSwampKingdom);
					}
					break;
			}

			return Localize.Text(visualConfig.NpcGreenKingdom);
		}

		/// <summary>
		/// Colors a battle participant. Ownership is checked before the NPC types, and alliance
		/// membership counts only when the own player has an alliance id other than -1.
		/// </summary>
		private ObjectNameColoring GetColoring(BattleParticipantVO participantVO)
		{
			if (participantVO.IsOwn)
			{
				return ObjectNameColoring.Own;
			}

			if (participantVO.EntityType == DataEntityTypeType.VILLAIN || participantVO.EntityType == DataEntityTypeType.BOSS_MONSTER)
			{
				return ObjectNameColoring.NPC;
			}

			int allianceId = GameEntityModel.OwnPlayer.PlayerData.AllianceId;
			if (allianceId != -1 && allianceId == participantVO.AllianceId)
			{
				return ObjectNameColoring.Alliance;
			}

			return ObjectNameColoring.Other;
		}

		/// <summary>
		/// Castles owned by the player are Own; a shared alliance id other than -1 gives Alliance,
		/// for example 5 against 5, while -1 against -1 gives Other.
		/// </summary>
		private ObjectNameColoring GetColoring(CastleVO castleVO)
		{
			PlayerEntity player = GameEntityModel.OwnPlayer;

			if (castleVO.PlayerId == player.GameEntityToken.EntityId)
			{
				return ObjectNameColoring.Own;
			}

			if (castleVO.AllianceId != -1 && player.PlayerData.AllianceId == castleVO.AllianceId)
			{
				return ObjectNameColoring.Alliance;
			}

			return ObjectNameColoring.Other;
		}

		private ObjectNameColoring GetColoring(OutpostVO outpostVO)
		{
			PlayerEntity player = GameEntityModel.OwnPlayer;

			if (outpostVO.PlayerId == player.GameEntityToken.EntityId)
			{
				return ObjectNameColoring.Own;
			}

			if (outpostVO.AllianceId != -1 && player.PlayerData.AllianceId == outpostVO.AllianceId)
			{
				return ObjectNameColoring.Alliance;
			}

			return ObjectNameColoring.Other;
		}

        /// <summary>
        /// Applies the same rule as GetInfoForPosition: any battle on the tile in the current
        /// kingdom counts, and the first one in the list is handed out.
        /// </summary>
        public bool TryFindActiveBattleOnPosition(IntVector2 position, out BattleVO activeBattle)
        {
            Coordinate coordinate = new Coordinate(position, GameEntityModel.CurrentKingdomType);

            List<BattleVO> battles = BattleModel.GetListOfBattleOnPosition(coordinate);
            if (battles.Count > 0)
            {
                activeBattle = battles[0];
                return true;
            }

            activeBattle = null;
            return false;
        }

		/// <summary>
		/// Takes the hero selected in the active area and looks up its world map VO in the current
		/// kingdom by the entity's id.
		/// </summary>
		private void GetSelectedHeroVos(out HeroVO heroVO, out HeroEntity heroEntity)
		{
			heroEntity = GameEntityModel.ActiveArea.SelectedHero();
			heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroEntity.GameEntityToken.EntityId);
		}

		/// <summary>
		/// Writes name slot 0 and the level, with -1 as the default when no level is passed, and
		/// colors slot 0.
		/// </summary>
		private void AddHeroName(WorldMapObjectViewVO viewVO, HeroVO heroVO, ObjectNameColoring coloring, int level = -1)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HeroName);
			viewVO.Names[0] = heroVO.Name;
			viewVO.Level = level;
			SetColoring(viewVO, coloring, 0);
		}

		/// <summary>
		/// The stat slots hold attack, defense, loot capacity and held loot, in that order. For own
		/// heroes, capacity is the hero stat plus the soldiers' capacity truncated to int; for
		/// example, 500 + 120.7 gives 620. Other players' heroes get -1.
		/// </summary>
		private void AddHeroStats(WorldMapObjectViewVO viewVO, HeroEntity heroEntity)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HeroStats);

			viewVO.Stats[0] = heroEntity.TotalAttackPower;
			viewVO.Stats[1] = heroEntity.TotalDefensePower;
			viewVO.Stats[2] = heroEntity.IsOwnEntity ? heroEntity.StatLootCapacity + (int)(GameEntityModel.OwnPlayer.CalculateSoldierLootCapacity(heroEntity)) : -1;
			viewVO.Stats[3] = heroEntity.StatHeldLoot;
		}

		private void AddHeroStats(WorldMapObjectViewVO viewVO, HeroVO hervo)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HeroStats);

			viewVO.Stats[0] = hervo.StrengthAttack;
			viewVO.Stats[1] = hervo.StrengthDefense;
			viewVO.Stats[2] = -1;
			viewVO.Stats[3] = -1;
		}

		/// <summary>
		/// NPCs fill only the defense slot; -1 marks every other slot.
		/// </summary>
		private void AddNpcStats(WorldMapObjectViewVO viewVO, NpcVO npcVO)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HeroStats);

			viewVO.Stats[0] = -1;
			viewVO.Stats[1] = npcVO.BattleStrengthDefense;
			viewVO.Stats[2] = -1;
			viewVO.Stats[3] = -1;
		}

		/// <summary>
		/// Does nothing when the alliance is unknown to the model, so no empty section appears.
		/// </summary>
		private void AddAllianceName(WorldMapObjectViewVO viewVO, int allianceId)
		{
			if (AlliancesModel.HasAlliance(allianceId))
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.AllianceName);
				viewVO.Names[1] = AlliancesModel.GetAlliance(allianceId).Name;
			}
		}

		private void AddAllianceName(WorldMapObjectViewVO viewVO, string allianceName)
		{
			if (!string.IsNullOrEmpty(allianceName))
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.AllianceName);
				viewVO.Names[1] = allianceName;
			}
		}

		/// <summary>
		/// Shares Names[1] with the alliance name, and the text is number-formatted by the
		/// localization layer.
		/// </summary>
		private void AddHonorAmount(WorldMapObjectViewVO viewVO, int honorAmount)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HonorAmount);
			viewVO.Names[1] = Localize.Number(honorAmount);
		}

		/// <summary>
		/// The protection timestamp is compared with TimeUtil.RealTimeSinceStartup, so it must be
		/// on that timebase. While it lies ahead, a shield countdown replaces the defense stats.
		/// </summary>
		private void AddCastleStatsOrCountDown(WorldMapObjectViewVO viewVO, CastleVO castleVO)
		{
			if (TimeUtil.RealTimeSinceStartup < castleVO.ProtectDurationTimeStamp)
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.ShieldCountDown);
				viewVO.EndTimeStamps[0] = castleVO.ProtectDurationTimeStamp;
			}
			else
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.CastleStats);

				viewVO.Stats[0] = -1;
				viewVO.Stats[1] = castleVO.BattleStrengthDefense;
				viewVO.Stats[2] = -1;
				viewVO.Stats[3] = -1;
			}
		}

		/// <summary>
		/// Uses the same slot layout as AddHeroName, under a different section.
		/// </summary>
		private void AddPlayerName(WorldMapObjectViewVO viewVO, string name, ObjectNameColoring coloring, int level = -1)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.PlayerName);
			viewVO.Names[0] = name;
			SetColoring(viewVO, coloring, 0);
			viewVO.Level = level;
		}

		private void AddOutpostName(WorldMapObjectViewVO viewVO, string name, ObjectNameColoring coloring, int level = -1)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.OutpostName);
			viewVO.Names[0] = name;
			SetColoring(viewVO, coloring, 0);
			viewVO.Level = level;
		}

		/// <summary>
		/// Puts the resource item id in Stats[2] and the kill reward in Stats[3] and Names[2]. The
		/// remaining occupation time is set as the total duration only when AllianceId is 0 or
		/// below.
		/// </summary>
		private void AddOutpostStats(WorldMapObjectViewVO viewVO, OutpostVO outpostVO)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.OutpostStats);
			viewVO.Stats[2] = ResourcesHelper.GetResourceItemId(outpostVO.OutpostType.Resource);
			viewVO.Stats[3] = outpostVO.KillRewardAmount;
			viewVO.Names[2] = Localize.Number(outpostVO.KillRewardAmount);
			viewVO.FloatStats[0] = (float)outpostVO.ProductionAmount;
			viewVO.EndTimeStamps[0] = outpostVO.OccupationEndTimestamp;

			if (outpostVO.AllianceId <= 0)
			{
				viewVO.TotalDuration = outpostVO.RemainingOccupationTime;
			}
		}

		/// <summary>
		/// The layout differs from AddOutpostStats: the resource id moves to Stats[1], the reward
		/// text to Names[1], and the defense strength text takes Names[2].
		/// </summary>
		private void AddOutpostDefenseStats(WorldMapObjectViewVO viewVO, OutpostVO outpostVO)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.OutpostDefenseStats);
			viewVO.Stats[1] = ResourcesHelper.GetResourceItemId(outpostVO.OutpostType.Resource);
			viewVO.Stats[2] = -1;
			viewVO.Stats[3] = outpostVO.KillRewardAmount;
			viewVO.Stats[0] = -1;
			viewVO.FloatStats[0] = (float)outpostVO.ProductionAmount;
			viewVO.EndTimeStamps[0] = outpostVO.OccupationEndTimestamp;
			viewVO.Names[1] = Localize.Number(outpostVO.KillRewardAmount);
			viewVO.Names[2] = Localize.Number(outpostVO.BattleStrengthDefense);

			if (outpostVO.AllianceId <= 0)
			{
				viewVO.TotalDuration = outpostVO.RemainingOccupationTime;
			}
		}

		/// <summary>
		/// Shares Names[1]; the count is rendered with ToString rather than localized number
		/// formatting.
		/// </summary>
		private void AddHeroesCount(WorldMapObjectViewVO viewVO, int amount)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.HeroesCount);
			viewVO.Names[1] = amount.ToString();
		}

		private void AddBattlesCount(WorldMapObjectViewVO viewVO, int amount)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.BattlesCount);
			// Fills the localized template by replacing {AMOUNT} with the battle count.
			viewVO.Names[0] = Localize.Text(visualConfig.BattleAmount, new Hashtable { { "{AMOUNT}", amount } });
		}

		private void AddBattleVs(WorldMapObjectViewVO viewVO, BattleVO battleVO)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.BattleVs);
			viewVO.Names[0] = battleVO.MainAttacker.PlayerName;
			// NPC defenders carry their own Name, while player defenders are shown by PlayerName.
			if (battleVO.DefenderType == DataEntityTypeType.BOSS_MONSTER || battleVO.DefenderType == DataEntityTypeType.VILLAIN)
			{
				viewVO.Names[1] = battleVO.MainDefender.Name;
			}
			else
			{
				viewVO.Names[1] = battleVO.MainDefender.PlayerName;
			}
			// The attacker's color goes in slot 0 and the defender's in slot 1, matching Names[0]
			// and Names[1].
			SetColoring(viewVO, GetColoring(battleVO.MainAttacker), 0);
			SetColoring(viewVO, GetColoring(battleVO.MainDefender), 1);
		}

		private void AddBattleStats(WorldMapObjectViewVO viewVO, BattleVO battleVO)
		{
			viewVO.ToDisplay.Add(WorldMapObjectViewSection.BattleStats);
			viewVO.Stats[0] = battleVO.GlobalBattleStrengthAttacker;
			viewVO.Stats[1] = battleVO.GlobalBattleStrengthDefender;
			viewVO.IsDestructiveBattle = battleVO.IsDestruction;
		}

		/// <summary>
		/// When an outpost sits on the battle tile, both the battle end and the occupation end are
		/// shown with the outpost's reward, resource and production. Otherwise only the battle end
		/// is shown.
		/// </summary>
		private void AddBattleCountDown(WorldMapObjectViewVO viewVO, BattleVO battleVO)
		{
			WorldMapObjectIdentifier outpostId;
			OutpostVO outpostVO = null;
			if (WorldMapObjectModel.TryGetTypeAtPosition(battleVO.Coordinate.Position, DataEntityTypeType.OUTPOST, out outpostId))
			{
				outpostVO = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, outpostId.Id);
			}

			if (outpostVO != null)
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.OutpostBattleCountdown);
				viewVO.EndTimeStamps[0] = battleVO.EndingTimestamp;
				viewVO.EndTimeStamps[1] = outpostVO.OccupationEndTimestamp;
				viewVO.Stats[2] = outpostVO.KillRewardAmount;
				viewVO.Stats[3] = ResourcesHelper.GetResourceItemId(outpostVO.OutpostType.Resource);
				viewVO.FloatStats[0] = (float)outpostVO.ProductionAmount;
			}
			else
			{
				viewVO.ToDisplay.Add(WorldMapObjectViewSection.BattleCountdown);
				viewVO.EndTimeStamps[0] = battleVO.EndingTimestamp;
			}
		}

		/// <summary>
		/// Stores the coloring and its resolved color at the same slot index. Other, and any value
		/// not listed, falls back to DefaultColor.
		/// </summary>
		private void SetColoring(WorldMapObjectViewVO viewVO, ObjectNameColoring coloring, int index)
		{
			viewVO.Colorings[index] = coloring;

			Color color = visualConfig.DefaultColor;
			switch (coloring)
			{
				case ObjectNameColoring.Alliance:
					color = visualConfig.AllianceColor;
					break;

				case ObjectNameColoring.Own:
					color = visualConfig.PlayersColor;
					break;

				case ObjectNameColoring.NPC:
					color = visualConfig.NpcColor;
					break;
			}

			viewVO.ActualColors[index] = color;
		}
	}
}

/*
 * Draws two path lines for heroes on the world map, both held in a HeroPathEntry: the route being
 * walked (the movement path) and a preview toward a clicked tile (the possible path). Injected
 * signals drive all of it. Clicks made while the ring menu is open draw previews, and movement
 * requests turn a route into the movement line. Hero updates trim walked steps and re-aim the
 * preview, while arrival, cancellation, battle start or a selection change clear lines. Entries
 * and their two prefab instances are created lazily per hero and kept in heroPaths. Most handlers
 * first resolve the currently selected hero and ignore events for other heroes.
 */
using System;
using System.Collections.Generic;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public class PathVisualizationViewController : AViewController
	{
		#region Signals

		[Inject]
		public TileSelectedSignal TileSelectedSignal { get; set; }

		[Inject]
		public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get; set; }

		[Inject]
		public FakeMoveStartSignal FakeMoveStartSignal { get; set; }

		[Inject]
		public CancelMovementSignal CancelMovementSignal { get; set; }

		[Inject]
		public SelectedHeroChangedSignal SelectedHeroChangedSignal { get; set; }

		[Inject]
		public VisibleMovementsNetworkSignal UpdateHeroNetworkSignal { get; set; }

		[Inject]
		public ForceClientUpdateHeroDataSignal ForceClientUpdateHeroDataSignal { get; set; }

		[Inject]
		public BattleStartedSignal BattleStartedSignal { get; set; }
		#endregion

		[Inject]
		public BattleModel BattleModel { get; set; }

		[Inject]
		public WorldMapPathFactory WorldMapPathFactory { get; set; }

		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public IPanelModelReader PanelModelReader { get; set; }

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { get; set; }

		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public WorldMapObjectModel MapObjectModel { get; set; }
		#region Prefabs

		[SerializeField, Header("Prefabs")]
		private HeroMovementPathComponent pathTemplate;
		#endregion

		#region Materials Movement

		[SerializeField, Header("Materials Movement")]
		private Material movementPathMaterial;

		[SerializeField] private KingdomShaderDictionary movementPathShader;

		[SerializeField]
		private Material movementPathEndPointMaterial;

		[SerializeField] private KingdomShaderDictionary movementPathEndPointShader;
		#endregion
		#region Materials Preview

		[SerializeField, Header("Materials Preview")]
		private Material possiblePathMaterial;

		[SerializeField] private KingdomShaderDictionary possiblePathShader;

		[SerializeField]
		private Material possiblePathEndPointMaterial;

		[SerializeField] private KingdomShaderDictionary possiblePathEndPointShader;
		#endregion

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }

		/// <summary>
		/// One entry per hero, made by CreateNewPathForHero; its lines are cleared through the
		/// entry, but the entry itself stays.
		/// </summary>
		Dictionary<HeroVO, HeroPathEntry> heroPaths;
		/// <summary>
		/// Hero whose lines SelectedHeroChanged last drew; those lines are cleared on the next
		/// change, and this field also gates OnBattleStarted. Other handlers read the selection
		/// afresh into a local of the same name.
		/// </summary>
		HeroVO selectedHero;

		/// <summary>
		/// Tile to preview toward. Clicks set it while the ring menu is open, possibly moving it
		/// next to a blocked target, and any other click sets it to null. SelectedHeroChanged
		/// redraws the preview to it.
		/// </summary>
		IntVector2? lastClickedTile;

		private void Awake()
		{
			// Built here so it exists before Start draws the first lines.
			heroPaths = new Dictionary<HeroVO, HeroPathEntry>();
		}

		protected override void Start()
		{
			base.Start();
			// Shaders are swapped before any line is drawn for the current selection.
			this.AdjustMaterials();
			this.SelectedHeroChanged();
		}

		protected override void OnDelegatesRegister() { }

		protected override void OnDelegatesRemove() { }

		protected override void OnSignalsRegister()
		{
			this.UpdateHeroNetworkSignal.AddListener(this.OnHeroUpdated);
			this.CancelMovementSignal.AddListener(this.CancelMovement);
			this.TileSelectedSignal.AddListener(this.WorldmapClicked);
			this.MovementStartNetworkRequestSignal.AddListener(this.MovementStartRequested);
			// Real and fake movement starts share one handler; OnSignalsRemove undoes each
			// listener.
			this.FakeMoveStartSignal.AddListener(this.MovementStartRequested);
			this.SelectedHeroChangedSignal.AddListener(this.SelectedHeroChanged);
			this.ForceClientUpdateHeroDataSignal.AddListener(this.OnHeroArrived);
			this.BattleStartedSignal.AddListener(this.OnBattleStarted);
		}

		protected override void OnSignalsRemove()
		{
			this.UpdateHeroNetworkSignal.RemoveListener(this.OnHeroUpdated);
			this.CancelMovementSignal.RemoveListener(this.CancelMovement);
			this.TileSelectedSignal.RemoveListener(this.WorldmapClicked);
			this.MovementStartNetworkRequestSignal.RemoveListener(this.MovementStartRequested);
			this.FakeMoveStartSignal.RemoveListener(this.MovementStartRequested);
			this.SelectedHeroChangedSignal.RemoveListener(this.SelectedHeroChanged);
			this.ForceClientUpdateHeroDataSignal.RemoveListener(this.OnHeroArrived);
			this.BattleStartedSignal.RemoveListener(this.OnBattleStarted);
		}

		void OnBattleStarted(int battleID)
		{
			BattleVO battle;
			if (!BattleModel.TryGetBattleVoById(battleID, out battle))
				return;

			if (selectedHero != null)
			{
				int heroToken = GetSelectedHeroEntityId();

				// The selected hero counts as involved if it is the main attacker, or if it is the
				// main defender and that defender is a HERO. Only then are both lines hidden, and
				// the entry's stored path data is left as it is.
				if (heroToken == (int)battle.MainAttacker.EntityId ||
								  (battle.MainDefender.EntityType == DataEntityTypeType.HERO
							   && heroToken == (int)battle.MainDefender.EntityId))
				{
					HeroPathEntry entry;
					if (heroPaths.TryGetValue(selectedHero, out entry))
					{
						entry.PossiblePath.ClearPath();
						entry.MovementPath.ClearPath();
					}
				}
			}
		}

		/// <summary>
		/// The incoming vo is ignored and rebuilt from the movement's start and directions. Leading
		/// steps are dropped until the first step ends at NextPosition; walkedAmount counts the
		/// dropped steps. For example, steps ending at A, B, C with NextPosition C give
		/// walkedAmount 2 and leave one step. If no step ends at NextPosition, every step is
		/// dropped.
		/// </summary>
		PathVO CleanupPathVo(HeroVO hero, PathVO vo, out int walkedAmount)
		{
			vo = PathfindingHelper.GetPathFromDirections(hero.Movement.StartPosition, hero.Movement.Directions);
			walkedAmount = 0;

			while (vo.PathSteps.Count > 0
			 && vo.PathSteps[0].EndHexCoordinate != hero.Movement.NextPosition)
			{
				vo.PathSteps.RemoveAt(0);
				walkedAmount++;
			}
			return vo;
		}

		void OnHeroArrived(HeroVO hero)
		{
			HeroVO selectedHero = GetSelectedHeroVO();

			HeroPathEntry path;
			if (selectedHero != null
			 && selectedHero.ID == hero.ID
			 && heroPaths.TryGetValue(selectedHero, out path))
			{
				// Acts only on the final step: no stored route, an empty route, or the hero
				// standing on its last tile. Forced updates in mid-route are ignored, and
				// OnHeroUpdated then clears the movement line under the same test.
				if (path.CurrentPathVO == null
				 || path.CurrentPathVO.PathSteps.Count == 0
				 || hero.Position == path.CurrentPathVO.PathSteps[path.CurrentPathVO.PathSteps.Count - 1].EndHexCoordinate)
					OnHeroUpdated(hero);
			}
		}

		void OnHeroUpdated(HeroVO hero)
		{
			HeroVO selectedHero = GetSelectedHeroVO();

			if (selectedHero != null && selectedHero.ID == hero.ID)
			{
				HeroPathEntry path;
				if (!heroPaths.TryGetValue(selectedHero, out path))
					path = this.CreateNewPathForHero(hero);

				// Re-plans the preview from the hero's new position to the same end tile, taken
				// from the last step of the current preview.
				if (path.CurrentPossiblePathVO != null)
				{
					PathVO pathVO = WorldMapPathFactory.CreatePathVOForHero(hero,
						path.CurrentPossiblePathVO.PathSteps[path.CurrentPossiblePathVO.PathSteps.Count - 1].EndHexCoordinate);
					path.PossiblePath.DrawPath(pathVO);
					path.CurrentPossiblePathVO = pathVO;
				}

				if (path.CurrentPathVO != null && hero.Movement != null)
				{
					// A changed start or end means a new movement, so the route is rebuilt from it
					// and UpdateSteps starts at the number of steps already behind the hero.
					if (!hero.Movement.StartAndEndPointsEqual(path.CurrentMovementVO))
					{
						path.CurrentMovementVO = hero.Movement;

						if (hero.Movement != null)
						{
							int pathSteps;
							var cleanPathVo = new PathVO();
							path.CurrentPathVO = CleanupPathVo(selectedHero, cleanPathVo, out pathSteps);
							path.UpdateSteps = pathSteps;
						}
					}

					// Drops one step per update once the counter is past zero, and only this
					// branch redraws the movement line. Trace: a new movement with nothing walked
					// gives UpdateSteps 0, so the first update keeps all steps and sets the
					// counter to 1. Each later update for the same movement removes the leading
					// step.
					if (path.UpdateSteps > 0 && path.CurrentPathVO.PathSteps.Count > 0)
					{
						path.CurrentPathVO.PathSteps.RemoveAt(0);
						path.MovementPath.DrawPath(path.CurrentPathVO);
					}

					path.UpdateSteps++;
				}

				// Clears the movement line when there is no route, the route is empty, or the hero
				// stands on its last tile.
				if (path.CurrentPathVO == null
				 || path.CurrentPathVO.PathSteps.Count == 0
				 || hero.Position == path.CurrentPathVO.PathSteps[path.CurrentPathVO.PathSteps.Count - 1].EndHexCoordinate)
					this.ClearMovementPath(path);
			}
		}

		private void SelectedHeroChanged()
		{
			{
				HeroPathEntry entry;
				// Hides the previous hero's lines before the selection is read again.
				if (selectedHero != null && heroPaths.TryGetValue(selectedHero, out entry))
				{
					entry.PossiblePath.ClearPath();
					entry.MovementPath.ClearPath();
				}
			}

			selectedHero = GetSelectedHeroVO();
			if (selectedHero == null)
				return;

			var pathVo = new PathVO();
			if (selectedHero.Movement != null)
			{
				int walkedAmount;
				// The walked count seeds UpdateSteps, so step trimming in OnHeroUpdated continues
				// from this redraw.
				pathVo = CleanupPathVo(selectedHero, pathVo, out walkedAmount);
				this.DrawMovementLine(selectedHero, pathVo, walkedAmount);
			}

			// The last clicked tile survives selection changes, so the newly selected hero gets a
			// preview toward it.
			if (lastClickedTile != null)
			{
				IntVector2 possibleWorldMapPosition = new IntVector2(lastClickedTile.Value);
				this.DrawPossibleMovementLine(selectedHero, possibleWorldMapPosition);
			}
		}

		private void AdjustMaterials()
		{
			// Picks each line shader by the current kingdom type with WithoutLimbo applied; this
			// runs once, in Start.
			KingdomType kingdom = GameEntityModelReader.CurrentKingdomType.WithoutLimbo();

			this.movementPathMaterial.shader = movementPathShader[kingdom];
			this.movementPathEndPointMaterial.shader = movementPathEndPointShader[kingdom];
			this.possiblePathMaterial.shader = possiblePathShader[kingdom];
			this.possiblePathEndPointMaterial.shader = possiblePathEndPointShader[kingdom];
		}

		/// <summary>
		/// Stores the drawn route, its movement and the walked count in the hero's entry; these are
		/// the values that OnHeroUpdated compares against and trims. A null path leaves the entry
		/// untouched.
		/// </summary>
		private void DrawMovementLine(HeroVO hero, PathVO path, int alreadyWalkedAmount = 0)
		{
			if (path == null)
				return;

			HeroPathEntry entry;
			if (!heroPaths.TryGetValue(hero, out entry))
				entry = this.CreateNewPathForHero(hero);

			entry.MovementPath.DrawPath(path);
			entry.CurrentPathVO = path;
			entry.CurrentMovementVO = hero.Movement;
			entry.UpdateSteps = alreadyWalkedAmount;
		}

		private void DrawPossibleMovementLine(HeroVO hero, IntVector2 gridPosition)
		{

			var objectTypes = WorldMapObjectModel.GetObjectTypesInPosition(gridPosition);

            // Draws only onto tiles with no world-map objects; unlike WorldmapClicked, it never
            // redirects to an adjacent tile.
            if (objectTypes.Count == 0)
			{
				var pathVO = WorldMapPathFactory.CreatePathVOForHero(hero, gridPosition);
				if(pathVO == null)
					return;

				HeroPathEntry entry;
				if (!heroPaths.TryGetValue(hero, out entry))
					entry = this.CreateNewPathForHero(hero);

				entry.PossiblePath.DrawPath(pathVO);
				entry.CurrentPossiblePathVO = pathVO;
			}
		}

		private void MovementStartRequested(HeroVO hero, IntVector2 destination)
		{
			HeroVO selectedHero = GetSelectedHeroVO();

			if (selectedHero != null)
			{
				// The route is planned for the selected hero and drawn under the signal's hero,
				// and then the selected hero's preview is cleared. A null route returns before any
				// entry is created.
				PathVO pathVO = WorldMapPathFactory.CreatePathVOForHero(selectedHero, destination);

				HeroPathEntry entry;
				heroPaths.TryGetValue(selectedHero, out entry);

				if (pathVO == null)
					return;

				if (entry == null)
					entry = this.CreateNewPathForHero(selectedHero);

				this.DrawMovementLine(hero, pathVO);
				this.ClearPossiblePath(entry);
			}
		}

		/// <summary>
		/// The objects on the tile decide the result: a villain, treasure, boss monster or outpost
		/// gives false. For an AREA, the first AREA object with a known castle decides, giving true
		/// only when the own player owns that castle. With no such castle the answer is true.
		/// </summary>
		bool ShouldDrawPathToTile(IntVector2 coordinates)
		{
			var typesInPosition = WorldMapObjectModel.GetObjectTypesInPosition(coordinates);
			if(typesInPosition.Contains(DataEntityTypeType.VILLAIN) ||
			   typesInPosition.Contains(DataEntityTypeType.TREASURE) ||
			   typesInPosition.Contains(DataEntityTypeType.BOSS_MONSTER) ||
			   typesInPosition.Contains(DataEntityTypeType.OUTPOST))
				return false;

			if (typesInPosition.Contains(DataEntityTypeType.AREA))
			{
				var entities = MapObjectModel.GetObjectsInPosition(coordinates);
                int ownPlayerId = GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId;
                for (int i = 0; i < entities.Count; i++)
				{
					if(entities[i].ObjectType == DataEntityTypeType.AREA)
					{
						var castle = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, entities[i].Id);
						if(castle != null)
						{
							return castle.PlayerId == ownPlayerId;
						}
					}
				}
			}

			return true;
		}

		private void WorldmapClicked(IntVector2 gridPosition)
		{
			HeroVO selectedHero = GetSelectedHeroVO();
			if (selectedHero == null)
				return;

			// Clicks count only while the ring menu panel is open; any other click forgets
			// lastClickedTile.
			if (this.PanelModelReader.Contains(new ScreenIdentifier("WorldMapRingMenuPanel", "Default")))
			{
				lastClickedTile = gridPosition;
				// A distance above 1 draws a preview. For a blocked target the preview goes to the
				// tile before it on the hero's route, and drawing stops if no such tile is found.
				// A distance of 0 or 1 only clears an existing preview.
				if (PathfindingHelper.GetTileDistance(gridPosition, selectedHero.Position) > 1)
				{
					if (!ShouldDrawPathToTile(gridPosition))
					{
						lastClickedTile = GetAdjacentTile(lastClickedTile, selectedHero.ID);
					}

					if (lastClickedTile != null)
					{
						var pathVO = WorldMapPathFactory.CreatePathVOForHero(selectedHero, lastClickedTile.Value);
						if(pathVO == null)
							return;

						HeroPathEntry entry;
						if (!heroPaths.TryGetValue(selectedHero, out entry))
							entry = this.CreateNewPathForHero(selectedHero);

						entry.PossiblePath.DrawPath(pathVO);
						entry.CurrentPossiblePathVO = pathVO;
					}
				}
				else
				{
					HeroPathEntry entry;
					if (heroPaths.TryGetValue(selectedHero, out entry)) // just look for possible path, if there already is one
						this.ClearPossiblePath(entry);
				}
			}
			else
			{
				lastClickedTile = null;
			}
		}

		private void ClearPossiblePath(HeroPathEntry entry)
		{
			entry.PossiblePath.ClearPath();
			// Nulling the stored preview stops OnHeroUpdated from re-planning it.
			entry.CurrentPossiblePathVO = null;
		}

		private void ClearMovementPath(HeroPathEntry entry)
		{
			entry.MovementPath.ClearPath();
			// With the route null, OnHeroUpdated skips trimming until DrawMovementLine stores a
			// route again; the counter and movement reset so the next movement starts fresh.
			entry.CurrentPathVO = null;
			entry.UpdateSteps = 0;
			entry.CurrentMovementVO = null;
		}

		private void CancelMovement(int heroId)
		{
			HeroVO selectedHero = GetSelectedHeroVO();

			HeroPathEntry entry;
			// Only the selected hero's movement line is cleared; its preview stays.
			if (selectedHero != null && selectedHero.ID == heroId && heroPaths.TryGetValue(selectedHero, out entry))
				this.ClearMovementPath(entry);
		}

		private HeroPathEntry CreateNewPathForHero(HeroVO hero)
		{
			// Returning an existing entry keeps repeated calls from instantiating the prefab
			// twice.
			if (heroPaths.ContainsKey(hero))
				return heroPaths[hero];

			HeroMovementPathComponent movement;
			HeroMovementPathComponent possibleMovement;

			this.CreateNewPathVisualizers(out movement, out possibleMovement);

			var entry = new HeroPathEntry(hero, movement, possibleMovement);
			heroPaths.Add(hero, entry);
			return entry;
		}

		private void CreateNewPathVisualizers(out HeroMovementPathComponent movement,
											  out HeroMovementPathComponent possibleMovement)
		{
			// Both lines are instances of the same prefab, parented under this controller and
			// differing only in their materials.
			movement = Instantiate(pathTemplate);
			movement.transform.parent = this.transform;
			movement.MeshBezier.ShapeMaterial = this.movementPathMaterial;
			movement.EndPoint.material = this.movementPathEndPointMaterial;
			// default is set to false because movement preview has no endpoint
			movement.EndPoint.gameObject.SetActive(false);

			possibleMovement = Instantiate(pathTemplate);
			possibleMovement.transform.parent = this.transform;
			possibleMovement.MeshBezier.ShapeMaterial = this.possiblePathMaterial;
			possibleMovement.EndPoint.material = this.possiblePathEndPointMaterial;
			// default is set to false because movement preview has no endpoint
			possibleMovement.EndPoint.gameObject.SetActive(false);
		}

		/// <summary>
		/// Finds the tile just before enemyPos on the route of hero attackerId. The path is planned
		/// onto the target, its last step is removed, and the end of the new last step is returned;
		/// steps ending A, B, T give B. Returns null when enemyPos is null or no path is found.
		/// </summary>
		private IntVector2? GetAdjacentTile(IntVector2? enemyPos, int attackerId)
		{
			if (enemyPos == null)
				return null;

			// Calculate target positions
			IntVector2 gridCoord = enemyPos.Value;

			IntVector2? targetPos = null;

			HashSet<WorldMapObjectIdentifier> includedEntityIdentifiers = null;

			var objectTypes = WorldMapObjectModel.GetObjectTypesInPosition(gridCoord);
			foreach (DataEntityTypeType type in objectTypes)
			{
				// Objects of these types at the target are passed to the planner as an identifier
				// set; if several such types are present, only the objects of the last one are
				// kept.
				if(type == DataEntityTypeType.AREA ||
				   type == DataEntityTypeType.VILLAIN ||
				   type == DataEntityTypeType.TREASURE ||
				   type == DataEntityTypeType.BOSS_MONSTER ||
				   type == DataEntityTypeType.OUTPOST)
				{
					var entities = WorldMapObjectModel.GetObjectsInPosition(gridCoord, type);
					includedEntityIdentifiers = new HashSet<WorldMapObjectIdentifier>(entities);
				}
			}

			PathVO pathToTarget = WorldMapPathFactory.CreatePathVOForHero(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, attackerId), gridCoord, includedEntityIdentifiers);
			if (pathToTarget != null)
			{
				pathToTarget.RemoveLastStep();
				targetPos = pathToTarget.PathSteps[pathToTarget.PathLength - 1].EndHexCoordinate;
			}

			return targetPos;
		}

		private HeroVO GetSelectedHeroVO()
		{
			// Resolves the selection from the own active area and looks the hero up in the current
			// kingdom; callers treat a null result as no selection.
			int selectedHeroToken = GameEntityModelReader.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
			HeroVO selectedHero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType,
														   selectedHeroToken);
			return selectedHero;
		}

		private int GetSelectedHeroEntityId()
		{
			// Returns the same id without the hero lookup.
			int selectedHeroToken = GameEntityModelReader.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
			return selectedHeroToken;
		}
	}
}

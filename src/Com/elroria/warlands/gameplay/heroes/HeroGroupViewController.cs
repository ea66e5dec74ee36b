/*
 * Tracks world-map tiles that hold several heroes, keeps a pooled group marker on each such tile
 * and decides which hero skins fade in or out. Updates come from the hero view controller's events
 * and from RemoveHeroSignal, and all of them go through UpdateGroup for the hero's tile.
 * UpdateGroup empties the tile's ID list, refills it from the heroes now on the tile, then adds or
 * returns the marker and updates the nameplate. Last, it sets the hero's own visibility. The
 * groups and heroesGrouped dictionaries, both keyed by tile, hold the shared state; heroesGrouped
 * entries are emptied rather than removed.
 */
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.utils.pooling;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
	[AddComponentMenu("Controller/Group")]
	public class HeroGroupViewController : AViewController
	{
		[Inject]
		public ObjectNamePlateGroupSignal NamePlateGroupSignal
		{
			private get;
			set;
		}

		[Tooltip("It control all heroes")]
		[SerializeField]
		private HeroViewController heroViewController;

		[Inject]
		public RemoveHeroSignal RemoveHeroSignal
		{
			private get;
			set;
		}

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { get; set; }

		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[SerializeField]
		[Tooltip("It contains all hero group gameobjects")]
		private PoolComponent poolComponent;

		[Inject]
		public BattleModel BattleModel { get; set; }

		[Inject]
		public IGameCameraProviderReader GameCameraProviderReader { get; set; }

		/// <summary>
		/// Live group markers by tile; a tile keeps a marker only while two or more of its heroes
		/// have ON_WORLD_MAP status.
		/// </summary>
		private Dictionary<IntVector2, GroupComponent> groups = new Dictionary<IntVector2, GroupComponent>();

		/// <summary>
		/// Per-tile IDs of grouped heroes, read by IsHeroGrouped and sent with the nameplate
		/// signals.
		/// </summary>
		private readonly Dictionary<IntVector2, GroupVO> heroesGrouped = new Dictionary<IntVector2, GroupVO>();

		protected void Awake()
		{
			this.groups = new Dictionary<IntVector2, GroupComponent>();
		}

		protected override void OnSignalsRegister()
		{
			RemoveHeroSignal.AddListener(new Action<HeroVO>(UpdateGroup));
		}

		protected override void OnDelegatesRegister()
		{
			heroViewController.HeroesUpdated += UpdateAllGroups;
			heroViewController.HeroUpdated += UpdateGroup;
		}

		protected override void OnDelegatesRemove()
		{
			heroViewController.HeroesUpdated -= UpdateAllGroups;
			heroViewController.HeroUpdated -= UpdateGroup;
		}

		protected override void OnSignalsRemove()
		{
			RemoveHeroSignal.RemoveListener(new Action<HeroVO>(UpdateGroup));
		}

		private void UpdateAllGroups()
		{
			List<HeroVO> worldObjects = HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);
			for (int i = 0; i < worldObjects.Count; i++)
			{
				UpdateGroup(worldObjects[i]);
			}
		}

		private void UpdateGroup(HeroVO hero)
		{
			if (hero != null)
			{
				IntVector2 position = hero.Position;
				// Only heroes with ON_WORLD_MAP status count toward a group.
				List<HeroVO> heroesInPosition = GetHeroesInPosition(position, DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP);
				// Emptying first makes the IDs added next reflect only the current occupants, not
				// those from earlier calls.
				RefreshGroupedPosition(position);
				// The count is 0 for a single hero and equals the hero count otherwise: 3 heroes
				// give 3 and a marker, 1 hero gives 0 and no marker.
				if (UpdateHeroesGroupingStatus(heroesInPosition) > 0)
				{
					AddGroup(position);
					// An entry for this tile exists here because a positive count means
					// UpdateHeroesGroupingStatus added to it.
					NamePlateGroupSignal.Dispatch(heroesGrouped[hero.Position], ObjectNamePlateSignalType.Update);
				}
				else
				{
					RemoveGroup(position);
				}
				// Runs on every update, so the hero's skin follows the new grouping state even
				// when the marker is removed.
				UpdateVisibleHero(hero);
			}
		}

		private void UpdateVisibleHero(HeroVO hero)
		{
			HeroComponent heroComponent = heroViewController.HeroSkinController.GetHeroComponent(hero);
			if (null != heroComponent)
			{
				// In battle only the main attacker and main defender stay visible and grouping is
				// switched off; without a matching BattleVO nothing changes.
				if (hero.IsInBattle)
				{
					BattleVO battleVO;
					if (this.BattleModel.GetBattleVoByHeroId(hero.ID, out battleVO))
					{
						if (hero.ID == battleVO.MainAttacker.EntityId || hero.ID == battleVO.MainDefender.EntityId)
						{
							heroComponent.Skin.StartFadeShow();
							heroComponent.ShowAddionalGraphics = true;
						}
						else
						{
							heroComponent.Skin.StartFadeHide();
							heroComponent.ShowAddionalGraphics = false;
						}
						hero.IsGrouped = false;
					}
				}
				else
				{
					// The own selected hero is the one grouped hero left visible, so a group shows
					// a single skin.
					int entityId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
					if (hero.InFieldOfView && hero.Status.IsOnWorldmap() && IsHeroGrouped(hero))
					{
						hero.IsGrouped = true;
						if (hero.ID == entityId)
						{
							heroComponent.Skin.StartFadeShow();
							heroComponent.ShowAddionalGraphics = true;
						}
						else
						{
							heroComponent.Skin.StartFadeHide();
							heroComponent.ShowAddionalGraphics = false;
						}
					}
					else
					{
						hero.IsGrouped = false;
						// Outside a group, a hero is hidden only when it is off the world map and
						// is not the selected hero.
						if (!hero.Status.IsOnWorldmap() && hero.ID != entityId)
						{
							heroComponent.Skin.StartFadeHide();
							heroComponent.ShowAddionalGraphics = false;
						}
						else
						{
							heroComponent.Skin.StartFadeShow();
							heroComponent.ShowAddionalGraphics = true;
						}
					}
				}
			}
		}

		private void AddGroup(IntVector2 position)
		{
			GroupComponent groupComponent;
			if (!groups.TryGetValue(position, out groupComponent))
			{
				// If the pooled object has no GroupComponent, no marker is recorded for the tile.
				groupComponent = Pool.GetFromPool().GetComponent<GroupComponent>();
				if ((bool)groupComponent)
				{
					// The marker is placed at the tile's Back position, converted from hex
					// coordinates.
					groupComponent.transform.position = position.HexCoordinateToUnityPosition(TilePositionType.Back);
					groupComponent.GameCameraProviderReader = GameCameraProviderReader;
					groups.Add(position, groupComponent);
				}
			}
		}

		private void RemoveGroup(IntVector2 position)
		{
			GroupComponent value;
			if (groups.TryGetValue(position, out value))
			{
				// The nameplate removal is sent only when the tile has a GroupVO; the marker then
				// goes back to the pool.
				if (heroesGrouped.ContainsKey(position))
				{
					NamePlateGroupSignal.Dispatch(heroesGrouped[position], ObjectNamePlateSignalType.Remove);
				}
				Pool.SetIntoPool(value.gameObject);
				groups.Remove(position);
			}
		}

		private int UpdateHeroesGroupingStatus(List<HeroVO> heroes)
		{
			int groupedHeroes = 0;
			for (int i = 0; i < heroes.Count; i++)
			{
				HeroVO heroVO = heroes[i];
				// The same for every iteration, so a list of one hero adds nothing and returns 0.
				bool severalHeroes = heroes.Count > 1;
				if (severalHeroes)
				{
					if (heroesGrouped.ContainsKey(heroVO.Position))
					{
						// Appends to the list that RefreshGroupedPosition emptied, so IDs are not
						// duplicated across calls.
						heroesGrouped[heroVO.Position].HeroIds.Add(heroVO.ID);
					}
					else
					{
						GroupVO value = new GroupVO
						{
							HeroIds = new List<int>
							{
								heroVO.ID
							},
							Position = heroVO.Position
						};
						heroesGrouped.Add(heroVO.Position, value);
					}
					groupedHeroes++;
				}
			}
			return groupedHeroes;
		}

		private List<HeroVO> GetHeroesInPosition(IntVector2 coords, DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType statusType)
		{
			List<HeroVO> list = new List<HeroVO>();
			// Each identifier is resolved to a HeroVO of the current kingdom; missing heroes and
			// those with a different status are dropped.
			List<WorldMapObjectIdentifier> objectsInPosition = WorldMapObjectModel.GetObjectsInPosition(coords, DataEntityTypeNetwork.DataEntityTypeType.HERO);
			for (int i = 0; i < objectsInPosition.Count; i++)
			{
				WorldMapObjectIdentifier worldMapObjectIdentifier = objectsInPosition[i];
				HeroVO worldObject = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, worldMapObjectIdentifier.Id);
				if (worldObject != null && worldObject.Status == statusType)
				{
					list.Add(worldObject);
				}
			}
			return list;
		}

		private void RefreshGroupedPosition(IntVector2 position)
		{
			GroupVO value;
			if (heroesGrouped.TryGetValue(position, out value))
			{
				heroesGrouped[position].HeroIds = new List<int>();
			}
		}

		private IGameObjectPool Pool
		{
			get
			{
				return poolComponent;
			}
		}

		/// <summary>
		/// Linear search of the tile's ID list; returns false when the tile has no entry.
		/// </summary>
		private bool IsHeroGrouped(HeroVO hero)
		{
			GroupVO value;
			if (heroesGrouped.TryGetValue(hero.Position, out value))
			{
				for (int i = 0; i < value.HeroIds.Count; i++)
				{
					if (value.HeroIds[i] == hero.ID)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}

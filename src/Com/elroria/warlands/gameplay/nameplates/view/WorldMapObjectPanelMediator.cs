/*
 * Keeps world-map name plates for heroes, castles, outposts, NPCs, battles, groups and treasures
 * in step with signals, while the EnterWorldMap feature is not restricted. OnOpen sets up the
 * factory and view and reads the restriction; UpdateRestriction then adds or removes the object
 * listeners whenever that restriction flips. Each handler asks ViewVoFactory for a view VO and
 * adds, updates or removes the matching plate in the view. When a VO comes back with Selected
 * priority, its object is copied into lastSelectedContainer, so a later tile selection can redraw
 * both the old and the new selection. Battle-strength and battle-info requests go to the server
 * through SendServerMessageSignal.
 */
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.nameplates.vos;
using com.elroria.warlands.gameplay.nameplates.utils;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using UnityEngine;
using com.elroria.warlands.restriction;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.nameplates.view
{
	public sealed class WorldMapObjectPanelMediator : APanelMediator<WorldMapObjectPanelView>
	{
		[Inject]
		public WorldMapObjectVoFactory ViewVoFactory { private get; set; }

		[Inject]
		public WorldMapObjectModel MapObjectModel { private get; set; }

		[Inject]
		public ICastleModelReader CastleModel { private get; set; }

		[Inject]
		public BattleModel BattleModel { private get; set; }

		[Inject]
		public ObjectNamePlateAddHeroSignal ObjectNamePlateAddHeroSignal { private get; set; }

		[Inject]
		public ObjectNamePlateRemoveHeroSignal ObjectNamePlateRemoveHeroSignal { private get; set; }

		[Inject]
		public ObjectNamePlateCastleSignal ObjectNamePlateCastleSignal { private get; set; }

		[Inject]
		public ObjectNamePlateOutpostSignal ObjectNamePlateOutpostSignal { private get; set; }

		[Inject]
		public ObjectNamePlateNpcSignal ObjectNamePlateNpcSignal { private get; set; }

		[Inject]
		public ObjectNamePlateBattleSignal ObjectNamePlateBattleSignal { private get; set; }

		[Inject]
		public ObjectNamePlateGroupSignal ObjectNamePlateGroupSignal {private get; set; }

		[Inject]
		public ObjectNamePlateTreasureSignal ObjectNamePlateTreasureSignal {private get; set; }

		[Inject]
		public TileSelectedSignal TileSelectedSignal { private get; set; }

		[Inject]
		public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }

		[Inject]
		public CastleBattleStrengthUpdatedSignal CastleBattleStrengthUpdatedSignal { private get; set; }

		[Inject]
		public NpcBattleStrengthUpdatedSignal NpcBattleStrengthUpdatedSignal { private get; set; }

		[Inject]
		public SelectedHeroChangedSignal SelectedHeroChangedSignal { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public RestrictionChangedSignal RestrictionChangedSignal { private get; set; }

		[Inject]
		public FogOfWarCalculation FogOfWarCalculation { private get; set; }

		[Inject]
		public NamePlateRegisteredSignal NamePlateRegisteredSignal { private get; set; }

		[Inject]
		public IGameCameraProviderReader GameCameraProvider { private get; set; }

		[Inject]
		public ActiveCameraChangedSignal ActiveCameraChangedSignal { private get; set; }

		[Inject]
		public VipUpdatedSignal VipUpdatedSignal { private get; set; }

		/// <summary>
		/// Same model type as MapObjectModel; this property is the one used for the outpost check
		/// when a hero plate is added.
		/// </summary>
		[Inject]
		public WorldMapObjectModel WorldMapObjectModel { private get; set; }

		/// <summary>
		/// Holds the object whose plate last came out with Selected priority; OnTileSelected
		/// compares against it to decide which plates to redraw.
		/// </summary>
		private WorldMapObjectLastSelectedContainer lastSelectedContainer;
		/// <summary>
		/// Starts true, so the first UpdateRestriction call that finds the feature unrestricted
		/// sees a change, flips the flag and registers the object listeners.
		/// </summary>
		private bool isFeatureRestricted = true;

		protected override void OnOpen()
		{
			// The factory must get the view configuration before any handler builds a view VO.
			ViewVoFactory.Init(View.Configuration);

			// Added whatever the restriction state, so lifting the restriction while open can
			// still start the object subscriptions.
			RestrictionChangedSignal.AddListener(OnRestrictionChanged);

			UpdateRestriction();

			if (!isFeatureRestricted)
			{
				RegisterToSignals();
			}

			lastSelectedContainer = new WorldMapObjectLastSelectedContainer();
			View.InitView();
			// Plates are set up against the current active camera; OnActiveCameraChanged keeps
			// this in step later.
			View.LookUpCamera = GameCameraProvider.ActiveGameCamera;
			
			if (!isFeatureRestricted)
			{ 
				// Only when the world map is usable: requests the selected hero's battle strength
				// and announces that the name plates are registered.
				TriggerGetStatsForSelectedHero();
				NamePlateRegisteredSignal.Dispatch();
			}
		}

		protected override void OnClose()
		{
			// Mirrors the flag kept by UpdateRestriction: listeners are removed only in the state
			// in which they were added.
			if (!isFeatureRestricted)
			{
				UnregisterFromSignals();
			}

			RestrictionChangedSignal.RemoveListener(OnRestrictionChanged);
		}

		/// <summary>
		/// Every listener added here has a matching removal in UnregisterFromSignals; a handler
		/// added to one list must be added to the other.
		/// </summary>
		private void RegisterToSignals()
		{
			ObjectNamePlateAddHeroSignal.AddListener(OnObjectNamePlateAddHero);
			ObjectNamePlateRemoveHeroSignal.AddListener(OnObjectNamePlateRemoveHero);
			ObjectNamePlateCastleSignal.AddListener(OnObjectNamePlateCastle);
			ObjectNamePlateOutpostSignal.AddListener(OnObjectNamePlateOutpost);
			ObjectNamePlateNpcSignal.AddListener(OnObjectNamePlateNpc);
			ObjectNamePlateBattleSignal.AddListener(OnObjectNamePlateBattle);
			ObjectNamePlateGroupSignal.AddListener(OnObjectNamePlateGroup);
			ObjectNamePlateTreasureSignal.AddListener(OnObjectNamePlateTreasure);
			TileSelectedSignal.AddListener(OnTileSelected);
			HeroBattleStrengthUpdatedSignal.AddListener(OnHeroBattleStrengthUpdate);
			CastleBattleStrengthUpdatedSignal.AddListener(OnCastleBattleStrengthUpdated);
			NpcBattleStrengthUpdatedSignal.AddListener(OnNpcBattleStrengthUpdated);
			SelectedHeroChangedSignal.AddListener(OnSelectedHeroChanged);
			ActiveCameraChangedSignal.AddListener(OnActiveCameraChanged);
			VipUpdatedSignal.AddListener(OnVipUpdated);
		}

		private void UnregisterFromSignals()
		{
			ObjectNamePlateAddHeroSignal.RemoveListener(OnObjectNamePlateAddHero);
			ObjectNamePlateRemoveHeroSignal.RemoveListener(OnObjectNamePlateRemoveHero);
			ObjectNamePlateCastleSignal.RemoveListener(OnObjectNamePlateCastle);
			ObjectNamePlateOutpostSignal.RemoveListener(OnObjectNamePlateOutpost);
			ObjectNamePlateNpcSignal.RemoveListener(OnObjectNamePlateNpc);
			ObjectNamePlateBattleSignal.RemoveListener(OnObjectNamePlateBattle);
			ObjectNamePlateGroupSignal.RemoveListener(OnObjectNamePlateGroup);
			ObjectNamePlateTreasureSignal.RemoveListener(OnObjectNamePlateTreasure);
			TileSelectedSignal.RemoveListener(OnTileSelected);
			HeroBattleStrengthUpdatedSignal.RemoveListener(OnHeroBattleStrengthUpdate);
			CastleBattleStrengthUpdatedSignal.RemoveListener(OnCastleBattleStrengthUpdated);
			NpcBattleStrengthUpdatedSignal.RemoveListener(OnNpcBattleStrengthUpdated);
			SelectedHeroChangedSignal.RemoveListener(OnSelectedHeroChanged);
			ActiveCameraChangedSignal.RemoveListener(OnActiveCameraChanged);
			VipUpdatedSignal.RemoveListener(OnVipUpdated);
		}

		private void OnObjectNamePlateAddHero(HeroVO heroVO, Transform gameObjectTransform)
		{
            // While fighting, the hero counts as standing on the battle tile, so a battle on an
            // outpost tile also hides the hero plate.
            var pos = heroVO.IsInBattle ? heroVO.CurrentBattlePosition : heroVO.Position;
            var isOnOutpost = WorldMapObjectModel.IsTypeAtPosition(pos, DataEntityTypeNetwork.DataEntityTypeType.OUTPOST);
            // A plate is drawn only for a hero on the world map and not on an outpost tile; in any
            // other case an existing plate is removed.
            if (heroVO.Status.IsOnWorldmap() && !isOnOutpost)
			{
				var viewVO = ViewVoFactory.GetViewVO(heroVO);
				// Honor state is set on the VO after the factory builds it, and before the view
				// uses it.
				viewVO.IsHonorable = heroVO.IsHonorable;
				// This add path passes the hero's transform; refreshes through
				// AddOrUpdateHeroNamePlate pass null instead.
				View.AddOrUpdateHero(heroVO, viewVO, gameObjectTransform);

				if (viewVO.Priority == ObjectNameViewPriority.Selected)
				{
					lastSelectedContainer.CopyFrom(heroVO);
				}
			}
			else
			{
				RemoveHeroNamePlate(heroVO);
			}

			// Update castle battle strength if heroVO is selected hero
			if (heroVO.ID == GetSelectedHeroEntityId())
			{
				// Expects the own player to have at least one castle in the current kingdom and
				// takes the first as its castle; its plate is refreshed unless the castle tile
				// lies in fog of war.
				var castles = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
				var castleVO = castles[0];
				if (!FogOfWarCalculation.IsInFogOfWar(castleVO.Position))
				{
					OnObjectNamePlateCastle(castleVO, ObjectNamePlateSignalType.Update);
				}
			}
		}

		private void OnObjectNamePlateRemoveHero(HeroVO heroVo)
		{
			RemoveHeroNamePlate(heroVo);
		}

		/// <summary>
		/// Removes the plate by hero ID, then lets lastSelectedContainer check itself against the
		/// removed hero.
		/// </summary>
		private void RemoveHeroNamePlate(HeroVO heroVo)
		{
			View.RemoveHero(heroVo.ID);
			lastSelectedContainer.CheckClearOn(heroVo);
		}

		/// <summary>
		/// Refresh path for heroes already known to the view, used by tile selection and
		/// battle-strength updates.
		/// </summary>
		private void AddOrUpdateHeroNamePlate(HeroVO heroVo)
		{
			var viewVO = ViewVoFactory.GetViewVO(heroVo);
			View.AddOrUpdateHero(heroVo, viewVO, null);

			if (viewVO.Priority == ObjectNameViewPriority.Selected)
			{
				lastSelectedContainer.CopyFrom(heroVo);
			}
		}

		/// <summary>
		/// Add and Update share one path; removal finds the castle plate by position.
		/// </summary>
		private void OnObjectNamePlateCastle(CastleVO castleVO, ObjectNamePlateSignalType signalType)
		{
			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
				case ObjectNamePlateSignalType.Update:
					var viewVO = ViewVoFactory.GetViewVO(castleVO);
					View.AddOrUpdateCastle(castleVO, viewVO);

					if (viewVO.Priority == ObjectNameViewPriority.Selected)
					{
						lastSelectedContainer.CopyFrom(castleVO);
					}
					break;

				case ObjectNamePlateSignalType.Remove:
					View.RemoveCastle(castleVO.Position);
					lastSelectedContainer.CheckClearOn(castleVO);
					break;
			}
		}

		/// <summary>
		/// Unlike the other object handlers, Add and Update here never copy the outpost into
		/// lastSelectedContainer, though removal still checks it.
		/// </summary>
		private void OnObjectNamePlateOutpost(OutpostVO outpostVO, ObjectNamePlateSignalType signalType)
		{
			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
				case ObjectNamePlateSignalType.Update:
					var viewVO = ViewVoFactory.GetViewVO(outpostVO);
					View.AddOrUpdateOutpost(outpostVO, viewVO);
					break;

				case ObjectNamePlateSignalType.Remove:
					View.RemoveOutpost(outpostVO.Position);
					lastSelectedContainer.CheckClearOn(outpostVO);
					break;
			}
		}

		private void OnObjectNamePlateNpc(NpcVO npcVO, ObjectNamePlateSignalType signalType)
		{
			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
				case ObjectNamePlateSignalType.Update:
					var viewVO = ViewVoFactory.GetViewVO(npcVO);
					// NPC plates are keyed by position, both when added and when removed.
					View.AddOrUpdateNpc(npcVO.Position, viewVO);

					if (viewVO.Priority == ObjectNameViewPriority.Selected)
					{
						lastSelectedContainer.CopyFrom(npcVO);
					}
					break;

				case ObjectNamePlateSignalType.Remove:
					View.RemoveNpc(npcVO.Position);
					lastSelectedContainer.CheckClearOn(npcVO);
					break;
			}
		}

		private void OnObjectNamePlateTreasure(TreasureVO treasureVO, ObjectNamePlateSignalType signalType)
		{
			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
				case ObjectNamePlateSignalType.Update:
					var viewVO = ViewVoFactory.GetViewVO(treasureVO);
					View.AddOrUpdateTreasure(treasureVO.Position, viewVO);

					if (viewVO.Priority == ObjectNameViewPriority.Selected)
					{
						lastSelectedContainer.CopyFrom(treasureVO);
					}
					break;

				case ObjectNamePlateSignalType.Remove:
					View.RemoveTreasure(treasureVO.Position);
					lastSelectedContainer.CheckClearOn(treasureVO);
					break;
			}
		}

		private void OnObjectNamePlateBattle(int battleID, ObjectNamePlateSignalType signalType)
		{
			BattleVO battleVO;
			// Unknown battle IDs are dropped, and so are battles in another kingdom.
			if (!BattleModel.TryGetBattleVoById(battleID, out battleVO))
			{
				return;
			}

			if (battleVO.KindgomType != GameEntityModel.CurrentKingdomType)
			{
				return;
			}

			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
					// A new battle on the tile the player last clicked triggers a server info
					// request instead of drawing the plate right away.
					if (battleVO.Coordinate.Position == MapObjectModel.LastCoordinatesClicked)
					{
						TriggerInfoRequestForBattle(battleVO.BattleId);
					}
					else
					{
						UpdateBattle(battleVO);
					}
					break;

				case ObjectNamePlateSignalType.Update:
					UpdateBattle(battleVO);
					break;

				case ObjectNamePlateSignalType.Remove:
					BattleVO others;
					// If another active battle remains on the same tile, the plate is redrawn for
					// it instead of removed. Example: battles 7 and 9 share a tile; removing 7
					// while the factory finds 9 updates the plate to 9, but if it finds 7 or
					// nothing, the plate goes away.
					if (ViewVoFactory.TryFindActiveBattleOnPosition(battleVO.Coordinate.Position, out others) && others.BattleId != battleID)
					{
						UpdateBattle(others);
					}
					else
					{
						View.RemoveBattle(battleVO);
						lastSelectedContainer.CheckClearOn(battleVO);
					}
					break;
			}
		}

		/// <summary>
		/// Shared by the Add, Update and Remove cases to build the battle VO, draw it and record a
		/// selected battle.
		/// </summary>
		private void UpdateBattle(BattleVO battleVO)
		{
			var viewVO = ViewVoFactory.GetViewVO(battleVO);
			View.AddOrUpdateBattle(battleVO, viewVO);

			if (viewVO.Priority == ObjectNameViewPriority.Selected)
			{
				lastSelectedContainer.CopyFrom(battleVO);
			}
		}

		private void OnObjectNamePlateGroup(GroupVO groupVO, ObjectNamePlateSignalType signalType)
		{
			switch (signalType)
			{
				case ObjectNamePlateSignalType.Add:
				case ObjectNamePlateSignalType.Update:
					var viewVO = ViewVoFactory.GetViewVO(groupVO);
					// Group plates are keyed by position, like NPCs and treasures.
					View.AddOrUpdateGroup(groupVO.Position, viewVO);

					if (viewVO.Priority == ObjectNameViewPriority.Selected)
					{
						lastSelectedContainer.CopyFrom(groupVO);
					}
					break;

				case ObjectNamePlateSignalType.Remove:
					View.RemoveGroup(groupVO.Position);
					lastSelectedContainer.CheckClearOn(groupVO);
					break;
			}
		}

		private void OnTileSelected(IntVector2 coordinate)
		{
			if (isFeatureRestricted)
			{
				return;
			}

			// Builds the selection info for the clicked tile and compares it with the last
			// selected object.
			var infoVO = ViewVoFactory.GetInfoForPosition(coordinate);
			if (!lastSelectedContainer.Compare(infoVO))
			{
				// The old selection is redrawn first and the new one second, so if both copy into
				// the container, the new object is written last.
				UpdateWithSelected(lastSelectedContainer);
				UpdateWithSelected(infoVO);

				// An empty tile leaves no selection, so the container is cleared.
				if (infoVO.SelectedType == ObjectNameLastSelectedType.None)
				{
					lastSelectedContainer.Clear();
				}
			}
		}

		private void OnHeroBattleStrengthUpdate(int heroId)
		{
			if (isFeatureRestricted)
			{
				return;
			}

			var heroVO = HeroModel.FindWorldObject(heroId);
			// A hero missing from the model gets no plate update.
			if (heroVO == null)
				return;	//heroVO will be removed from world map 

			// update info if heroVO is selected hero or opened on infoscreen
			if (heroId != GetSelectedHeroEntityId()
				&& heroVO.Position != MapObjectModel.LastCoordinatesClicked)
			{
				return;
			}

			// Heroes in battle or in a group are skipped; otherwise a hero on the world map gets
			// its own plate refreshed.
			if (!heroVO.IsInBattle && !heroVO.IsGrouped)
			{
				if (heroVO.Status.IsOnWorldmap())
				{
					AddOrUpdateHeroNamePlate(heroVO);
				}
				else if (View.CastleIsSpawned(heroVO.Position)) // heroVO is in castle
				{
					// The hero is at a spawned castle plate, so the own player's first castle
					// plate is refreshed, not looked up by the hero's position.
					var castles = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
					OnObjectNamePlateCastle(castles[0], ObjectNamePlateSignalType.Update);
				}
			}
		}

		/// <summary>
		/// Battle-strength changes reuse the castle Update path.
		/// </summary>
		private void OnCastleBattleStrengthUpdated(CastleVO castleVO)
		{
			OnObjectNamePlateCastle(castleVO, ObjectNamePlateSignalType.Update);
		}

		private void OnNpcBattleStrengthUpdated(NpcVO npcVO)
		{
			OnObjectNamePlateNpc(npcVO, ObjectNamePlateSignalType.Update);
		}

		/// <summary>
		/// Refreshes the own castle plate unless the newly selected hero stands on its tile, then
		/// requests that hero's battle strength.
		/// </summary>
		private void OnSelectedHeroChanged()
		{
			var castles = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
			int heroEntityId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
			var heroVO = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroEntityId);
			if (heroVO.Position != castles[0].Position)
			{
				OnObjectNamePlateCastle(castles[0], ObjectNamePlateSignalType.Update);
			}

			TriggerGetStatsForSelectedHero();
		}

		private void OnRestrictionChanged(RestrictableFeature changedFeature)
		{
			// Only changes to EnterWorldMap affect this panel.
			if (changedFeature == RestrictableFeature.EnterWorldMap)
			{
				UpdateRestriction();
			}
		}

		private void OnActiveCameraChanged()
		{
			View.LookUpCamera = GameCameraProvider.ActiveGameCamera;
		}

		private void OnVipUpdated()
		{
			TriggerGetStatsForSelectedHero();
		}

		/// <summary>
		/// Redraws a selection only while its object is present and its plate is spawned, so no
		/// plate is created for an object already removed. Outposts and None fall through with no
		/// action.
		/// </summary>
		private void UpdateWithSelected(WorldMapObjectSelectionInfoVO infoVO)
		{
			switch (infoVO.SelectedType)
			{
				case ObjectNameLastSelectedType.Hero:
					if (infoVO.HeroVO != null && View.HeroIsSpawned(infoVO.HeroVO.ID))
					{
						AddOrUpdateHeroNamePlate(infoVO.HeroVO);
					}
					break;
				case ObjectNameLastSelectedType.Castle:
					if (infoVO.CastleVO != null && View.CastleIsSpawned(infoVO.CastleVO.Position))
					{
						OnObjectNamePlateCastle(infoVO.CastleVO, ObjectNamePlateSignalType.Update);
					}
					break;
				case ObjectNameLastSelectedType.Group:
					if (infoVO.GroupVO != null && View.GroupIsSpawned(infoVO.GroupVO.Position))
					{
						OnObjectNamePlateGroup(infoVO.GroupVO, ObjectNamePlateSignalType.Update);
					}
					break;
				case ObjectNameLastSelectedType.Battle:
					if (infoVO.BattleVO != null && View.BattleIsSpawned(infoVO.BattleVO.Coordinate.Position))
					{
						// Goes through the ID lookup again, so the kingdom filter in
						// OnObjectNamePlateBattle still applies.
						OnObjectNamePlateBattle(infoVO.BattleVO.BattleId, ObjectNamePlateSignalType.Update);
					}
					break;
				case ObjectNameLastSelectedType.Npc:
					if (infoVO.NpcVO != null && View.NpcIsSpawned(infoVO.NpcVO.Position))
					{
						OnObjectNamePlateNpc(infoVO.NpcVO, ObjectNamePlateSignalType.Update);
					}
					break;
				case ObjectNameLastSelectedType.Treasure:
					if (infoVO.TreasureVO != null && View.TreasureIsSpawned(infoVO.TreasureVO.Position))
					{
						OnObjectNamePlateTreasure(infoVO.TreasureVO, ObjectNamePlateSignalType.Update);
					}
					break;
			}
		}

		/// <summary>
		/// Acts only when the restriction value actually changes, so this method never adds or
		/// removes the listeners twice in a row.
		/// </summary>
		private void UpdateRestriction()
		{
			bool isCurrentRestricted = FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.EnterWorldMap);

			if (isCurrentRestricted != isFeatureRestricted)
			{
				isFeatureRestricted = isCurrentRestricted;

				if (isFeatureRestricted)
				{
					UnregisterFromSignals();
				}
				else
				{
					RegisterToSignals();
				}
			}
		}

		private void TriggerGetStatsForSelectedHero()
		{
			int selectedHeroId;

			// Reads the selected hero's entity ID for the strength request.
			GameEntityToken selectedHero = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken;
			selectedHeroId = selectedHero.EntityId;

			var getStatsForSelectedHeroRequest = 
				new RequestGetBattleStrengthHeroNetwork()
				{
					HeroId = selectedHeroId
				};

			// Sent with IgnoreLock, the same lock condition as the battle-info request.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetBattleStrengthHero,
											 getStatsForSelectedHeroRequest, 
											 new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		private void TriggerInfoRequestForBattle(int battleId)
		{
			// Asks the server for details of one battle, by its ID.
			var infoRequest = new RequestBattleInfoNetwork() { BattleId = battleId };
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.BattleInfo, infoRequest, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		/// <summary>
		/// Same lookup used elsewhere for the selected hero, kept here for comparisons against hero
		/// IDs.
		/// </summary>
		private int GetSelectedHeroEntityId()
		{
			return GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
		}
	}
}

/*
 * Connects a ring menu panel that follows a selected hex tile on the world map to the game models
 * and to the signals that carry out its actions. When new properties arrive, the panel is pinned
 * to the tile centre. The injected factory then builds a status VO that tells the view which
 * buttons to show, grey out, label and attach callouts to. Tapping the same tile again closes the
 * menu instead. A click from the view first passes a check that may ask the player to abandon an
 * outpost the selected hero stands on, and then reaches a switch that opens dialogs, sends server
 * requests or switches scenes, usually closing the menu afterwards. Listeners added when the panel
 * opens are removed on close, and in between the buttons are rebuilt on forced refreshes, hero
 * selection changes and updates to the selected hero's entity.
 */
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.alliance;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.postAttack;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using Elroria.Core.Localization;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using SilentOrbit.ProtocolBuffers;
using com.elroria.warlands.gameplay.worldmap.signals;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The generic arguments bind this mediator to the ring menu view and its properties type,
    /// which supply View, CurrentProperties and PreviousProperties.
    /// </summary>
    public class WorldMapRingMenuMediator : AObjectFollowingPanelMediator<WorldMapRingMenuPanelView, WorldMapRingMenuPanelProperties>
	{
		[Inject]
		public IHeroModelReader HeroModel
		{
		  get;
		  set;
		}

		[Inject]
		public WorldMapObjectModel WorldMapObjectModel
		{
			protected get;
			set;
		}

		[Inject]
		public IGameEntityModelReader GameEntityModel
		{
			protected get;
			set;
		}

		[Inject]
		public ICastleModelReader CastleModel
		{
			protected get;
			set;
		}

		[Inject]
		public WorldMapRingMenuUiStatusFactory Factory
		{
			protected get;
			set;
		}

		[Inject]
		public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal
		{
			protected get;
			set;
		}

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal
		{
			protected get;
			set;
		}

		[Inject]
		public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal
		{
			protected get;
			set;
		}

		[Inject]
		public ChangeSelectedHeroSignal ChangeSelectedHeroSignal
		{
			protected get;
			set;
		}

		[Inject]
		public SwitchSceneSignal SwitchSceneSignal
		{
			protected get;
			set;
		}

		[Inject]
		public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal
		{
			protected get;
			set;
		}

		[Inject]
		public PostAttackProtectionVerifier PostAttackProtectionVerifier
		{
			protected get;
			set;
		}

		[Inject]
		public SelectedHeroChangedSignal SelectedHeroChangedSignal
		{
			protected get;
			set;
		}

		[Inject]
		public AttackFromAfarSignal AttackFromAfarSignal
		{
			protected get;
			set;
		}

		[Inject]
		public SupportFromAfarSignal SupportFromAfarSignal
		{
			protected get;
			set;
		}

		[Inject]
		public OpenSupportBattleSignal OpenSupportBattleSignal
		{
			protected get;
			set;
		}

		[Inject]
		public GameEntityUpdatedSignal GameEntityUpdatedSignal
		{
			protected get;
			set;
		}

		[Inject]
		public OpenAllianceTradingDialogSignal OpenAllianceTradingDialogSignal
		{
			private get;
			set;
		}

        [Inject]
        public OutpostModel OutpostModel
        {
            private get;
            set;
        }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel
        {
            private get;
            set;
        }

        [Inject]
        public OccupyOutpostSignal OccupyOutpostSignal
        {
            private get;
            set;
        }
        
		/// <summary>
		/// Tile the menu is currently open for. OnPropertiesUpdate compares against it to detect a
		/// repeated tap, and OnClose resets it to zero.
		/// </summary>
		protected IntVector2 selectedPosition;
		protected WorldMapRingMenuUiStatusVO statusVO;

        /// <summary>
        /// Every subscription made here is undone in OnClose. Without that pairing, reopening the
        /// panel would register the handlers a second time.
        /// </summary>
        protected override void OnPanelOpen()
		{
            View.ButtonClicked += OnButtonClicked;
            ForceUpdateRingMenuButtonsSignal.AddListener(OnForceUpdateButtons);
            SelectedHeroChangedSignal.AddListener(OnForceUpdateButtons);
			GameEntityUpdatedSignal.AddListener(OnGameEntityUpdatedSignal);
		}

		/// <summary>
		/// Rebuilds only when the updated id belongs to the selected hero of the active area. For
		/// example, if hero 42 is selected and entity 42 changes, the buttons are recomputed for
		/// the same tile; updates to any other entity are ignored.
		/// </summary>
		private void OnGameEntityUpdatedSignal(int id)
		{
			if(id == GameEntityModel.ActiveArea.SelectedHero().GameEntityToken.EntityId)
			{
				UpdateView(this.CurrentProperties);
			}
		}

        protected override void OnClose()
        {
            base.OnClose();

            View.ButtonClicked -= OnButtonClicked;
            ForceUpdateRingMenuButtonsSignal.RemoveListener(OnForceUpdateButtons);
            SelectedHeroChangedSignal.RemoveListener(OnForceUpdateButtons);
			GameEntityUpdatedSignal.RemoveListener(OnGameEntityUpdatedSignal);

            // Forgets the tile, so the next opening compares against IntVector2.zero instead of
            // the last tile used.
            selectedPosition = IntVector2.zero;
        }

        /// <summary>
        /// Makes a second tap on the same tile toggle the menu closed. With PreviousProperties set
        /// and the menu open for tile (3,5), new properties for (3,5) close it, while (4,5) moves
        /// and rebuilds it. The very first properties always pass, because PreviousProperties is
        /// null then.
        /// </summary>
        protected override void OnPropertiesUpdate()
        {
            if (PreviousProperties != null && CurrentProperties.SelectedPosition == this.selectedPosition)
            {
                this.RequestClose();
                return;
            }
            this.selectedPosition = CurrentProperties.SelectedPosition;
            DoPropertiesUpdate(CurrentProperties);
        }

        /// <summary>
        /// Moves the follow target to the world position of the hex centre before the buttons are
        /// rebuilt for that tile.
        /// </summary>
        protected void DoPropertiesUpdate(WorldMapRingMenuPanelProperties screenProperties)
        {
            View.SetTarget(WorldMapHelper.HexCoordinateToUnityPosition(screenProperties.SelectedPosition, TilePositionType.Center));
            UpdateView(screenProperties);
        }

        private void UpdateView(WorldMapRingMenuPanelProperties screenProperties)
        {
            this.View.SetupView(CreateStatusVO(screenProperties));
        }

        /// <summary>
        /// Virtual so a subclass can build the status differently. The factory receives the tile
        /// and the view's text-id configuration, which it needs to choose labels and callouts.
        /// </summary>
        protected virtual WorldMapRingMenuUiStatusVO CreateStatusVO(WorldMapRingMenuPanelProperties screenProperties)
        {
            return this.Factory.GetStatusVO(screenProperties.SelectedPosition, this.View.TextIdConfiguration);
        }

        private void OnForceUpdateButtons()
        {
            UpdateView(CurrentProperties);
        }

        /// <summary>
        /// When the abandon dialog opens, the action is deferred; the dialog's AbandonAction later
        /// calls ExecuteButtonAction directly, so the outpost check does not run twice.
        /// </summary>
        private void OnButtonClicked(WorldMapRingMenuButtonType clickedType)
        {
            if(OpenAbandonOutpostDialog(clickedType))
            {
                return;
            }
            ExecuteButtonAction(clickedType);
        }

        private void ExecuteButtonAction(WorldMapRingMenuButtonType clickedType)
        {
            // The menu closes after any action, including button types that no case here matches,
            // unless a case clears this flag.
            bool closeRingMenu = true;
            switch (clickedType)
            {
                case WorldMapRingMenuButtonType.TileInfo:
                    OnTileInfo();
                    break;
                case WorldMapRingMenuButtonType.PlayerInfo:
                    OnPlayerInfo();
                    break;
                case WorldMapRingMenuButtonType.Move:
                    OnMove();
                    break;
                case WorldMapRingMenuButtonType.Attack:
                    OnAttack();
                    break;
                case WorldMapRingMenuButtonType.BattleOverview:
                    OnOverview(battleTabPreSelected: true);
                    break;
                case WorldMapRingMenuButtonType.HeroOverview:
                    OnOverview(battleTabPreSelected: false);
                    break;
                case WorldMapRingMenuButtonType.GoToCastle:
                    OnGoToCastle();
                    break;
                case WorldMapRingMenuButtonType.VistCastle:
                    OnVisitCastle();
                    break;
                case WorldMapRingMenuButtonType.Relocate:
                    OnRelocate();
                    break;
                case WorldMapRingMenuButtonType.Bookmark:
                    OnBookmark();
                    break;
                case WorldMapRingMenuButtonType.Espionage:
                    OnEspionage();
                    break;
                case WorldMapRingMenuButtonType.ResourceHelp:
                    OnResourceHelp();
                    break;
                case WorldMapRingMenuButtonType.Ping:
                    OnPing();
                    break;
                // Selecting a hero keeps the menu open and rebuilds it at once, because the
                // factory's button set depends on which hero is selected.
                case WorldMapRingMenuButtonType.SelectHero:
                    OnSelectHero();
                    UpdateView(CurrentProperties);
                    closeRingMenu = false;
                    break;
                case WorldMapRingMenuButtonType.SendHeroBackToCastle:
                    OnSendHeroBackToCastle();
                    break;
                case WorldMapRingMenuButtonType.HeroInfo:
                    OnHeroInfo();
                    break;
                case WorldMapRingMenuButtonType.AssignUnits:
                    OnAssignUnits();
                    break;
                case WorldMapRingMenuButtonType.Support:
                    OnSupport();
                    break;
                case WorldMapRingMenuButtonType.AllianceTrading:
                    OnAllianceTrading();
                    break;
                case WorldMapRingMenuButtonType.OccupyOutpost:
                    OnOccupyOutpost();
                    break;
            }
            if (closeRingMenu)
            {
                RequestClose();
            }
        }

        /// <summary>
        /// Returns true only when it has opened the abandon dialog in place of the action. Only the
        /// five action types listed here are checked; all other types return false immediately.
        /// </summary>
        private bool OpenAbandonOutpostDialog(WorldMapRingMenuButtonType clickedType)
        {
            switch (clickedType)
            {
                case WorldMapRingMenuButtonType.Attack:
                case WorldMapRingMenuButtonType.Move:
                case WorldMapRingMenuButtonType.Support:
                case WorldMapRingMenuButtonType.SendHeroBackToCastle:
                case WorldMapRingMenuButtonType.OccupyOutpost:
                    break;
                default:
                    return false;
            }

            var selectedEntityToken = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken;
            var selectedHeroId = selectedEntityToken.EntityId;
            // An id of zero or below means no hero is selected, so there is nothing to ask about
            // and the action runs directly.
            if (selectedHeroId <= 0)
            {
                return false;
            }

            var selectedHero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, selectedHeroId);
            if (selectedHero == null)
            {
                return false;
            }

            // Looks for outposts on the tile where the selected hero currently stands, not on the
            // tapped tile. Only the first outpost found is offered for abandoning.
            var outposts = WorldMapObjectModel.GetObjectsInPosition(selectedHero.Position,
                DataEntityTypeNetwork.DataEntityTypeType.OUTPOST);
            if (outposts.Count < 1)
            {
                return false;
            }

            // The lambda captures clickedType, so confirming the dialog runs the same action the
            // player originally chose.
            var dialogData = new AbandonOutpostDialogScreenPropertiesVO
            {
                OutpostID = outposts[0].Id,
                AbandonAction = new GenericEvent(() => { this.ExecuteButtonAction(clickedType); })
            };

            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("AbandonOutpostDialog", "Default"), dialogData), DialogPriority.ForceForeground);

            return true;
        }

        private void OnTileInfo()
        {
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("TileInfoDialog",
                    "Default"), null), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// The owner of a hero on the tile overrides the owner of a castle there. For example, a
        /// castle of player 7 and a hero of player 9 open the dialog for player 9. More than one
        /// object of either kind returns without a dialog, and -1 means no owner was found, so
        /// nothing opens.
        /// </summary>
        private void OnPlayerInfo()
        {
            int playerID = -1;
            List<WorldMapObjectIdentifier> objectsInSelectedPosition =
                WorldMapObjectModel.GetObjectsInPosition(CurrentProperties.SelectedPosition,
                    DataEntityTypeNetwork.DataEntityTypeType.AREA);

            List<WorldMapObjectIdentifier> heroesInSelectedPosition =
                WorldMapObjectModel.GetObjectsInPosition(CurrentProperties.SelectedPosition,
                    DataEntityTypeNetwork.DataEntityTypeType.HERO);

            if (objectsInSelectedPosition.Count > 1)
            {
                //many castles on a tile not handeled yet
                return;
            }
            else if (objectsInSelectedPosition.Count == 1)
            {
                // Throws if the castle model has no castle for the id reported on the tile.
                playerID = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, objectsInSelectedPosition[0].Id).PlayerId;
            }

            if (heroesInSelectedPosition.Count > 1)
            {
                //many heroes on a tile not handeled yet
                return;
            }
            else if (heroesInSelectedPosition.Count == 1)
            {
                playerID = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroesInSelectedPosition[0].Id).PlayerId;
            }

            if(playerID != -1)
            {
                OpenPlayerInfoDialogSignal.Dispatch(playerID);
            }
        }

        /// <summary>
        /// Sends the selected hero's VO and the tapped tile as the movement target. The method is
        /// virtual so a subclass can move differently.
        /// </summary>
        protected virtual void OnMove()
        {
            var heroEntityId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            MovementStartNetworkRequestSignal.Dispatch(HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroEntityId), CurrentProperties.SelectedPosition);
        }

		/// <summary>
		/// Picks the defender from every object on the tapped tile. An AREA or OUTPOST ends the
		/// scan at once. A HERO is remembered, but the scan goes on, so a later area or outpost
		/// still wins. If nothing matches, the first object is used. For example, [HERO, VILLAIN,
		/// AREA] gives AREA, [VILLAIN, HERO] gives HERO, and [HERO a, HERO b] gives b.
		/// </summary>
		protected virtual void OnAttack()
		{
			List<WorldMapObjectIdentifier> objects = WorldMapObjectModel.GetObjectsInPosition(selectedPosition);
			if (objects.Count == 0)
			{
				return;
			}
			
			WorldMapObjectIdentifier mapObject = objects[0];
			foreach (WorldMapObjectIdentifier obj in objects)
			{
				if (obj.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.AREA)
				{
					mapObject = obj;
					break;
				}

				if (obj.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.OUTPOST)
				{
					mapObject = obj;
					break;
				}

				if (obj.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.HERO)
				{
					mapObject = obj;
				}
			}

			IntVector2 position;

			// Without a known position no request can be built, so the attack is dropped silently.
			if (!this.WorldMapObjectModel.TryGetPosition(mapObject, out position))
			{
				return;
			}

			// The server addresses tiles by map id and its own X/Y, so the client hex is converted
			// before the request is filled.
			DataHexPointNetwork serverPosition = this.TerrainDataModel.ConvertToServerPosition(new Coordinate(position, GameEntityModel.CurrentKingdomType));
			
			RequestGetPreBattleInfoNetwork battleInfo = new RequestGetPreBattleInfoNetwork
			{
				AttHeroId = GetSelectedHeroEntityId(),
				DefEntityId = mapObject.Id,
				DefEntityType = new DataEntityTypeNetwork
				{
					Value = mapObject.ObjectType
				},
				MapId = serverPosition.MapId,
				PosX = serverPosition.X,
				PosY = serverPosition.Y
			};

			// Attacks on castles and heroes first pass the post-attack protection check, with
			// HandleAttack as the continuation. Bosses, outposts and villains skip that check. Any
			// other type does nothing.
			switch (battleInfo.DefEntityType.Value)
			{
				case DataEntityTypeNetwork.DataEntityTypeType.AREA :
				case DataEntityTypeNetwork.DataEntityTypeType.HERO :
					this.PostAttackProtectionVerifier.VerifyOnAttackProtection(() => HandleAttack(battleInfo));
					break;
				case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER :
				case DataEntityTypeNetwork.DataEntityTypeType.OUTPOST :
				case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN :
					HandleAttack(battleInfo);
					break;
			}
		}
		
		/// <summary>
		/// Turns a pre-battle request into one of three outcomes: an attack-from-afar signal, an
		/// outpost occupation, or a GetPreBattleInfo request to the server.
		/// </summary>
		private void HandleAttack(RequestGetPreBattleInfoNetwork battleInfo)
		{
			KingdomType kingdom = this.GameEntityModel.CurrentKingdomType;

			if (battleInfo.DefEntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.HERO)
			{
				GameEntityToken selectedHeroToken = this.GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken;

				int selectedHeroId = selectedHeroToken.EntityId;

				IntVector2 attackedHeroPosition;
				this.WorldMapObjectModel.TryGetPosition(new WorldMapObjectIdentifier(battleInfo.DefEntityType.Value,
					battleInfo.DefEntityId), out attackedHeroPosition);

				DataHexPointNetwork attackedHeroServerPosition =
					this.TerrainDataModel.ConvertToServerPosition(new Coordinate(attackedHeroPosition, kingdom));
				// A hero target farther than one tile from the selected hero becomes an attack
				// from afar and no request is sent. For example, a distance of 3 dispatches the
				// signal, while 0 or 1 falls through to the pre-battle request.
				if (PathfindingHelper.GetTileDistance(attackedHeroPosition, this.HeroModel.GetWorldObject(kingdom, selectedHeroId).Position) > 1)
				{
					AttackFromAfarVO attackFromAfarVO = new AttackFromAfarVO()
					{
						HeroId = GetSelectedHeroEntityId(),
						TargetType = battleInfo.DefEntityType.Value,
						TargetId = battleInfo.DefEntityId,
						TargetServerPosition = attackedHeroServerPosition,
					};

					this.AttackFromAfarSignal.Dispatch(attackFromAfarVO);
					return;
				}
			}
			else if (battleInfo.DefEntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.OUTPOST)
			{
				OutpostVO outpost = this.OutpostModel.GetWorldObject(kingdom, battleInfo.DefEntityId);
				// An outpost with no defender (id of zero or below) is occupied by the selected
				// hero instead of being fought.
				if (outpost.DefenderHeroId <= 0)
				{	
					HeroVO heroToOccupyOutpost = this.HeroModel.GetWorldObject(kingdom, GetSelectedHeroEntityId());
					this.OccupyOutpostSignal.Dispatch(heroToOccupyOutpost, outpost);
					return;
				}

				// A defended outpost is attacked through its defending hero, so the request is
				// retargeted to that hero's id and the HERO type.
				battleInfo.DefEntityId = outpost.DefenderHeroId;
				battleInfo.DefEntityType.Value = DataEntityTypeNetwork.DataEntityTypeType.HERO;
			}

			// IgnoreLock keeps the request from being held back by the general lock; the
			// BattleInfo custom lock dispatched next covers the wait for the reply.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetPreBattleInfo, battleInfo, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
			
			//Replacement for all locks for PreBattleInfo.
			CustomLockSignal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", true);
		}

        /// <summary>
        /// Both overview buttons open the same dialog; the flag only chooses whether the battle tab
        /// starts selected.
        /// </summary>
        private void OnOverview(bool battleTabPreSelected)
        {
            BattleOverviewDialogPropertiesVO data = new BattleOverviewDialogPropertiesVO()
            {
                SelectedPosition = selectedPosition,
                BattleTabPreSelected = battleTabPreSelected,
                HeroId = GetSelectedHeroEntityId()
            };

            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("BattleOverviewDialog", "Default"), data), DialogPriority.ForceForeground);
        }

        private void OnGoToCastle()
        {
            SwitchSceneSignal.Dispatch(GameEntityModel.CurrentKingdomType);
        }

        /// <summary>
        /// Without an AREA on the tile, the request is sent with area id 0. The map id comes from
        /// converting the tile to a server position. The request uses Lock behaviour with no reply
        /// callback.
        /// </summary>
        private void OnVisitCastle()
        {
            List<WorldMapObjectIdentifier> objectsInSelectedPosition =
                WorldMapObjectModel.GetObjectsInPosition(selectedPosition, DataEntityTypeNetwork.DataEntityTypeType.AREA);

            int objectID = 0;

            if (objectsInSelectedPosition.Count > 0)
            {
                WorldMapObjectIdentifier firstObject = objectsInSelectedPosition[0];
                objectID = firstObject.Id;
            }

            RequestGetAreaNetwork areaRequest = new RequestGetAreaNetwork
            {
                AreaId = objectID,
                MapId = this.TerrainDataModel.ConvertToServerPosition(new Coordinate(selectedPosition, GameEntityModel.CurrentKingdomType)).MapId
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetArea, areaRequest,
                new LockConditionVO((GenericEvent<IProtoBuf>)null, GameLockBehaviourType.Lock));
        }

        /// <summary>
        /// Relocation is offered only when every one of the player's heroes in this kingdom stands
        /// on the position of the player's first castle. Any hero elsewhere opens the summon dialog
        /// instead. Indexing [0] requires at least one castle, and an empty list throws.
        /// </summary>
        private void OnRelocate()
        {

            IntVector2 playerPosition;

            int playerID = GameEntityModel.OwnPlayer.GameEntityToken.EntityId;

            List<CastleVO> playerCastles = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, playerID);

            CastleVO ownedCastle = playerCastles[0];

            playerPosition = ownedCastle.Position;

            List<HeroVO> heroes = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, playerID);

            foreach (var hero in heroes)
            {
                if(hero.Position != playerPosition)
                {
                    ShowSummonHeroesDialog();
                    return;
                }
            }

            RelocateCastleDialogVO data = new RelocateCastleDialogVO
            {
                SelectedPosition = selectedPosition
            };
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("RelocateCastleDialog", "Default"), data),
                DialogPriority.ForceForeground);
        }


        private void OnSupport()
        {
            this.OpenSupportBattleSignal.Dispatch(this.selectedPosition, GetSelectedHeroEntityId());
        }

        /// <summary>
        /// Unlike player info, this dispatches even when no castle is found, passing -1. With more
        /// than one castle on the tile it returns without dispatching.
        /// </summary>
        private void OnAllianceTrading()
        {
            int playerId = -1;
            List<WorldMapObjectIdentifier> objectsInSelectedPosition = WorldMapObjectModel.GetObjectsInPosition(CurrentProperties.SelectedPosition, DataEntityTypeNetwork.DataEntityTypeType.AREA);
            
            if (objectsInSelectedPosition.Count > 1)
            {
                //many castles on a tile not handeled yet
                return;
            }
            else if (objectsInSelectedPosition.Count == 1)
            {
                playerId = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, objectsInSelectedPosition[0].Id).PlayerId;
            }

            OpenAllianceTradingDialogSignal.Dispatch(playerId);
        }

        /// <summary>
        /// Only the Yes button carries an action, SummonHeroesToCastle; No just closes the dialog.
        /// </summary>
        private void ShowSummonHeroesDialog()
        {
            var buttons = new List<ConfirmationDialogButtonVO>
            {
                new ConfirmationDialogButtonVO(Localize.Text("general_no_button"), null, true),
                new ConfirmationDialogButtonVO(Localize.Text("general_yes_button"), SummonHeroesToCastle, true)
            };
            var properties = new ConfirmationDialogVO(Localize.Text(View.TextIdConfiguration.ReturnHeroesTitle),
                Localize.Text(View.TextIdConfiguration.ReturnHeroesDesc), buttons);
            var dialog = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "ReturnHeroes"),
                properties);
            OpenDialogSignal.Dispatch(dialog, DialogPriority.ForceForeground);
        }

        /// <summary>
        /// For each hero away from the first castle, it makes that hero the selected one and then
        /// requests its move to the castle. At the end it restores the hero that was selected
        /// before the loop.
        /// </summary>
        private void SummonHeroesToCastle()
        {
            var playerCastles = CastleModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);

            CastleVO ownedCastle = playerCastles[0];

            var currentHeroId = GetSelectedHeroEntityId();

            var heroes = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);

            foreach (var hero in heroes)
            {
                if (hero.Position != ownedCastle.Position)
                {
                    ChangeSelectedHeroSignal.Dispatch(hero.ID);
                    MovementStartNetworkRequestSignal.Dispatch(hero, ownedCastle.Position);
                }
            }

            ChangeSelectedHeroSignal.Dispatch(currentHeroId);
        }

        private void OnBookmark()
        {
            Debug.Log("bookmark unhandelt");
        }

        private void OnEspionage()
        {
            Debug.Log("Espinage unhandelt");
        }

        private void OnResourceHelp()
        {
            Debug.Log("Resource help unhandelt");
        }

        private void OnPing()
		{
			Debug.Log("Ping unhandelt");
		}

        /// <summary>
        /// Changes the selection only when exactly one hero is on the tile; with zero or several
        /// heroes the selection stays as it was.
        /// </summary>
        private void OnSelectHero()
        {
            List<WorldMapObjectIdentifier> objectsInSelectedPosition =
                WorldMapObjectModel.GetObjectsInPosition(selectedPosition, DataEntityTypeNetwork.DataEntityTypeType.HERO);

            if (objectsInSelectedPosition.Count == 1)
            {
                ChangeSelectedHeroSignal.Dispatch(objectsInSelectedPosition[0].Id);
            }
        }

        /// <summary>
        /// Opens the dialog without properties. The method is virtual so a subclass can send the
        /// hero back differently.
        /// </summary>
        protected virtual void OnSendHeroBackToCastle()
        {
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("BackToCastleDialog", "Default"), null), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Hero info and assign units open the same dialog; the flag decides whether it starts in
        /// unit assignment.
        /// </summary>
        private void OnHeroInfo()
        {
            OpenHeroOverviewDialog(false);
        }

        private void OnAssignUnits()
        {
            OpenHeroOverviewDialog(true);
        }

        /// <summary>
        /// Occupying reuses the attack path. When the tile holds an outpost, OnAttack targets it,
        /// and HandleAttack occupies the outpost when it is undefended or attacks its defender
        /// otherwise.
        /// </summary>
        private void OnOccupyOutpost()
        {
            OnAttack();
        }

        private void OpenHeroOverviewDialog(bool assignUnits)
        {
            HeroDialogProperties data = new HeroDialogProperties(assignUnits);
            OpenDialogSignal.Dispatch(
                new OpenDialogVO(new ScreenIdentifier("HeroOverviewDialog", "Default"), data), DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Reads the selected hero from OwnActiveArea, whereas OnGameEntityUpdatedSignal compares
        /// against ActiveArea.
        /// </summary>
        private int GetSelectedHeroEntityId()
        {
            return GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
        }
    }
}

/*
 * Works out which ring-menu buttons to show for one world-map tile, and which of them to grey out,
 * label or give a callout ID, for the player's currently selected hero. GetStatusVO stores the
 * tile position and text configuration and resolves the own player, alliance and selected hero.
 * GetTileData then scans the tile's objects into fields, and GetTileState reduces those fields to
 * a single TileState using a fixed priority. The Handle methods then run in a fixed order, each
 * reading these fields and writing into one shared result object. The fields are per-call working
 * state, overwritten by every GetStatusVO call.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    using System.Collections.Generic;

    using com.elroria.warlands.gameplay.balancing.model;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
    using com.elroria.warlands.gameplay.battles;
    using com.elroria.warlands.gameplay.castle.model;
    using com.elroria.warlands.gameplay.castle.vos;
    using com.elroria.warlands.gameplay.gameEntity.entities;
    using com.elroria.warlands.gameplay.gameEntity.model;
    using com.elroria.warlands.gameplay.heroes;
    using com.elroria.warlands.gameplay.helpers;
    using com.elroria.warlands.gameplay.npcs;
    using com.elroria.warlands.gameplay.outposts;
    using com.elroria.warlands.gameplay.treasures;
    using com.elroria.warlands.gameplay.worldmap;
    using com.elroria.warlands.restriction;
    using com.elroria.warlands.utils;
    using com.elroria.warlands.utils.helpers;

    using Elroria.Core.Localization;

    using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;

    /// <summary>
    /// Each instance keeps the tile data of its latest GetStatusVO call in fields, so the private
    /// Handle methods are only meaningful inside that call, after GetTileData and GetTileState have
    /// run.
    /// </summary>
    public class WorldMapRingMenuUiStatusFactory
    {
        /// <summary>
        /// Stands for "no alliance" when ownAllianceId is set and when castle or outpost AllianceId
        /// values are compared. The same -1 is also written as the Attack callout ID whenever
        /// Attack is greyed out.
        /// </summary>
        private const int NotInAnyAlliance = -1;

        /// <summary>
        /// Assigned once per GetStatusVO call from GetTileState, and read by nearly every Handle
        /// method to pick which buttons apply.
        /// </summary>
        private WorldMapRingMenuUiStatusFactory.TileState currentTileState;

        /// <summary>
        /// Rebuilt on each GetTileData call. Only heroes whose lookup returned non-null are added,
        /// so it can hold fewer entries than the hero identifiers on the tile.
        /// </summary>
        private List<HeroVO> heroesOnTile;

        /// <summary>
        /// Number of battles BattleModel reports at the tile's coordinate in the current kingdom. A
        /// value above zero blocks attacks, player info on castles and relocation on hero or empty
        /// tiles.
        /// </summary>
        private int battlesOnTile;

        /// <summary>
        /// Castle, outpost and treasure on the tile. If several objects of one kind share the tile,
        /// the last one listed by WorldMapObjectModel wins.
        /// </summary>
        private CastleVO castleVO;

        private OutpostVO outpostVO;

        private object battle;

        /// <summary>
        /// Holds either a villain or a boss monster. If both are listed on the tile, whichever
        /// comes later in the object list is kept.
        /// </summary>
        private NpcVO npc;

        private TreasureVO treasure;

        /// <summary>
        /// Counts every object identifier on the tile, including types the scan does not recognise
        /// and heroes whose lookup was null. Zero is the only case that yields TileState.Empty.
        /// </summary>
        private int objectsOnTile;

        private int ownPlayerEntityId;

        private HeroVO selectedHero;

        /// <summary>
        /// NotInAnyAlliance when the own player has no alliance. Comparisons against castle and
        /// outpost alliances must treat that value specially.
        /// </summary>
        private int ownAllianceId;

        private IntVector2 currentPos;

        /// <summary>
        /// Source of every label string written into ButtonsLabels. Replaced on each GetStatusVO
        /// call.
        /// </summary>
        private WorldMapRingMenuTextIdConfigVO textIdConfig;

        /// <summary>
        /// Exactly one state is chosen per tile, so a tile holding several kinds of object is
        /// classified by whichever kind GetTileState checks first.
        /// </summary>
        private enum TileState
        {
            Empty,
            OneHero,
            MoreThanOneHero,
            PlayerCastle,
            AllyCastle,
            EnemyCastle,
            Npc,
            Treasure,
            NeutralOutpost,
            AllyOutpost,
            EnemyOutpost,
        }

        /// <summary>
        /// All injected dependencies have a public setter for the injector and a private getter, so
        /// only this class reads them. Each must be set before GetStatusVO is called.
        /// </summary>
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel
        {
            private get;
            set;
        }

        [Inject]
        public ICastleModelReader CastleModelReader
        {
            private get;
            set;
        }

        [Inject]
        public IHeroModelReader HeroModel
        {
            private get;
            set;
        }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader
        {
            private get;
            set;
        }

        [Inject]
        public BattleModel BattleModel
        {
            private get;
            set;
        }

        [Inject]
        public VillainModel VillainModel
        {
            private get;
            set;
        }

        [Inject]
        public BossMonsterModel BossMonsterModel
        {
            private get;
            set;
        }

        [Inject]
        public ITreasureModelReader TreasureModel
        {
            private get;
            set;
        }

        [Inject]
        public FogOfWarCalculation FogOfWarCalculation
        {
            private get;
            set;
        }

        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider
        {
            private get;
            set;
        }

        [Inject]
        public BalancingXmlModel BalancingXmlModel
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

        /// <summary>
        /// Builds a fresh status object for the tile at currentCoordinates. Every collection starts
        /// empty, and the Handle methods only ever add to them. ButtonsToShow maps each button type
        /// to its view object, ButtonsToGreyOut lists disabled types, ButtonsLabels maps types to
        /// label text from textIdConfiguration, and ButtonCalloutIDs maps types to callout IDs.
        /// </summary>
        public WorldMapRingMenuUiStatusVO GetStatusVO(IntVector2 currentCoordinates, WorldMapRingMenuTextIdConfigVO textIdConfiguration)
        {
            this.currentPos = currentCoordinates;
            this.textIdConfig = textIdConfiguration;

            // The own player's entity ID decides ownership of heroes and castles. The alliance
            // falls back to NotInAnyAlliance, which the later alliance checks rely on.
            this.ownPlayerEntityId = this.GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId;
            if (this.GameEntityModelReader.OwnAlliance != null)
            {
                this.ownAllianceId = this.GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
            }
            else
            {
                this.ownAllianceId = NotInAnyAlliance;
            }

            // The selected hero entity comes from the own active area, and its entity ID is used
            // to look up the matching HeroVO in the current kingdom. That lookup may return null,
            // which is handled further down.
            HeroEntity selectedHeroentity = this.GameEntityModelReader.OwnActiveArea.SelectedHero();
            int heroID = selectedHeroentity.GameEntityToken.EntityId;
            this.selectedHero = this.HeroModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, heroID);

            // GetTileData must run before GetTileState because the state is derived only from the
            // fields GetTileData fills.
            this.GetTileData(currentCoordinates);
            this.currentTileState = this.GetTileState();

            WorldMapRingMenuUiStatusVO result = new WorldMapRingMenuUiStatusVO
                {
                    ButtonsToGreyOut = new List<WorldMapRingMenuButtonType>(),
                    ButtonsLabels = new Dictionary<WorldMapRingMenuButtonType, string>(),
                    ButtonCalloutIDs = new Dictionary<WorldMapRingMenuButtonType, int>(),
                    ButtonsToShow = new Dictionary<WorldMapRingMenuButtonType, WorldMapRingMenuButtonVO>()
                };

            // Every Handle method dereferences selectedHero, so with no hero VO the menu is
            // returned with all four collections empty.
            if (this.selectedHero == null)
            {
                return result;
            }

            // Reach is measured from the own castle in the current kingdom, not from the hero. The
            // limit is the DefaultValue of balancing property item 101100069, truncated to int.
            // With a limit of 10, a hex distance of 10 is allowed and 11 sets distanceTooFar.
            int maxHeroDistanceInTiles = (int)this.BalancingXmlModel.GetItemVO<PropertyItemXmlNodeVO>(101100069).DefaultValue;
            IntVector2 castlePos = this.CastleModelReader.FindPlayerCastles(this.GameEntityModelReader.OwnPlayer)[GameEntityModelReader.CurrentKingdomType].Position;
            int distance = PathfindingHelper.GetDistanceBetweenHexCoordinates(currentCoordinates, castlePos);
            bool distanceTooFar = distance > maxHeroDistanceInTiles;

            // The order of these calls matters. AddButtonToShow keeps the first button of each
            // type, and several handlers add labels with Dictionary.Add, which throws on a
            // duplicate key. For example, on an allied outpost HandleSupport adds and labels
            // Support first, and HandleOutpost later leaves that button in place and overwrites
            // the label through the indexer.
            this.HandleTileInfo(result);
            this.HandlePlayerInfo(result);
            this.HandleMove(result, distanceTooFar);
            this.HandleAttack(result, distanceTooFar);
            // No Support button is offered on the own castle's tile.
            if (!castlePos.Equals(currentCoordinates))
            {
                this.HandleSupport(result, distanceTooFar);
            }

            this.HandleOutpost(result);
            this.HandleOverview(result);

            this.HandleVisitCastle(result);
            this.HandleSelectHero(result);
            this.HandleSendHeroBackToCastle(result);
            this.HandleHeroInfo(result);
            this.HandleAssignUnits(result);
            this.HandleRelocate(result);
            this.HandleAlianceTrading(result);

            return result;
        }

        /// <summary>
        /// Resets all tile fields first so nothing carries over from an earlier call, then sorts
        /// each object at the position into its field by its network entity type.
        /// </summary>
        private void GetTileData(IntVector2 currentCoordinates)
        {
            this.heroesOnTile = new List<HeroVO>();
            this.battlesOnTile = 0;
            this.castleVO = null;
            this.outpostVO = null;
            this.battle = null;
            this.npc = null;
            this.treasure = null;
            this.objectsOnTile = 0;

            // Objects of other types fall through the switch without a field, but the counter
            // below still includes them.
            List<WorldMapObjectIdentifier> objectsInPosition = this.WorldMapObjectModel.GetObjectsInPosition(currentCoordinates);
            foreach (WorldMapObjectIdentifier worldMapObject in objectsInPosition)
            {
                switch (worldMapObject.ObjectType)
                {
                    case DataEntityTypeType.AREA:
                        this.castleVO = this.CastleModelReader.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        break;
                    case DataEntityTypeType.OUTPOST:
                        this.outpostVO = this.OutpostModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        break;
                    case DataEntityTypeType.HERO:
                        HeroVO hero = this.HeroModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        if (hero != null)
                        {
                            this.heroesOnTile.Add(hero);
                        }

                        break;
                    case DataEntityTypeType.VILLAIN:
                        this.npc = this.VillainModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        break;
                    case DataEntityTypeType.BOSS_MONSTER:
                        this.npc = this.BossMonsterModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        break;
                    case DataEntityTypeType.TREASURE:
                        this.treasure = this.TreasureModel.GetWorldObject(this.GameEntityModelReader.CurrentKingdomType, worldMapObject.Id);
                        break;
                }

                this.objectsOnTile++;
            }

            // Uses the currentPos field, which GetStatusVO sets to the same coordinates before
            // calling this method. The count is taken once here, while HasTileSupportableBattle
            // queries the battle list again.
            Coordinate coordinate = new Coordinate(this.currentPos, this.GameEntityModelReader.CurrentKingdomType);
            this.battlesOnTile = this.BattleModel.GetListOfBattleOnPosition(coordinate).Count;
        }

        /// <summary>
        /// Checks in a fixed priority: empty tile, castle, outpost, NPC, treasure, then heroes. A
        /// tile holding an enemy castle and two heroes is therefore EnemyCastle. If objects were
        /// counted but none matched and heroesOnTile is empty, the fallback MoreThanOneHero is
        /// returned.
        /// </summary>
        private WorldMapRingMenuUiStatusFactory.TileState GetTileState()
        {
            if (this.objectsOnTile == 0)
            {
                return WorldMapRingMenuUiStatusFactory.TileState.Empty;
            }

            if (this.castleVO != null)
            {
                if (this.castleVO.PlayerId == this.ownPlayerEntityId)
                {
                    return WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle;
                }

                // Without the NotInAnyAlliance test, a castle of a player with no alliance (-1)
                // would equal an own ownAllianceId of -1 and be treated as allied.
                if (this.castleVO.AllianceId != NotInAnyAlliance && this.castleVO.AllianceId == this.ownAllianceId)
                {
                    return WorldMapRingMenuUiStatusFactory.TileState.AllyCastle;
                }

                return WorldMapRingMenuUiStatusFactory.TileState.EnemyCastle;
            }

            if (this.outpostVO != null)
            {
                // An outpost whose AllianceId is NotInAnyAlliance counts as neutral. Otherwise it
                // is allied only when its alliance matches the own one, which is never the case
                // while the own ID is -1.
                if (this.outpostVO.AllianceId != NotInAnyAlliance)
                {
                    if (this.outpostVO.AllianceId == this.ownAllianceId)
                    {
                        return WorldMapRingMenuUiStatusFactory.TileState.AllyOutpost;
                    }

                    return WorldMapRingMenuUiStatusFactory.TileState.EnemyOutpost;
                }

                return WorldMapRingMenuUiStatusFactory.TileState.NeutralOutpost;
            }

            if (this.npc != null)
            {
                return WorldMapRingMenuUiStatusFactory.TileState.Npc;
            }

            if (this.treasure != null)
            {
                return WorldMapRingMenuUiStatusFactory.TileState.Treasure;
            }

            if (this.heroesOnTile.Count == 1)
            {
                return WorldMapRingMenuUiStatusFactory.TileState.OneHero;
            }

            return WorldMapRingMenuUiStatusFactory.TileState.MoreThanOneHero;
        }

        /// <summary>
        /// Tile info is offered on every tile whenever a selected hero exists.
        /// </summary>
        private void HandleTileInfo(WorldMapRingMenuUiStatusVO result)
        {
            this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.TileInfo));
        }

        /// <summary>
        /// Player info is shown for a castle of any owner, but only while no battle is on the tile.
        /// For a single hero it is shown only when the hero belongs to another player.
        /// </summary>
        private void HandlePlayerInfo(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle:
                case WorldMapRingMenuUiStatusFactory.TileState.AllyCastle:
                case WorldMapRingMenuUiStatusFactory.TileState.EnemyCastle:
                    if (this.battlesOnTile == 0)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.PlayerInfo));
                    }

                    break;
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:

                    // OneHero guarantees exactly one entry, so index 0 is safe here.
                    if (this.heroesOnTile[0].PlayerId != this.ownPlayerEntityId)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.PlayerInfo));
                    }

                    break;
            }
        }

        /// <summary>
        /// Adds the Move button for tiles the hero can walk to and then sets its grey-out state and
        /// label. Nothing at all is added while the selected hero is in battle. In any state not
        /// listed, such as castles of others, outposts or NPCs, no Move button is added.
        /// </summary>
        private void HandleMove(WorldMapRingMenuUiStatusVO result, bool distanceTooFar)
        {
            if (this.selectedHero.IsInBattle)
            {
                return;
            }

            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.Empty:
                case WorldMapRingMenuUiStatusFactory.TileState.MoreThanOneHero:
                case WorldMapRingMenuUiStatusFactory.TileState.Treasure:
                    this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Move));
                    break;
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                    if (this.selectedHero.Identifier != this.heroesOnTile[0].Identifier)
                    {
                        this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Move));
                    }

                    break;
                // On the own castle, Move is offered only when the selected hero is not already
                // among the heroes on that tile.
                case WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle:
                    bool isFound = false;
                    foreach (HeroVO heroVO in this.heroesOnTile)
                    {
                        if (heroVO.Identifier == this.selectedHero.Identifier)
                        {
                            isFound = true;
                            break;
                        }
                    }
                    
                    if (!isFound)
                    {
                        this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Move));
                    }

                    break;
            }

            HeroEntity selectedHeroentity = this.GameEntityModelReader.OwnActiveArea.SelectedHero();
            // The grey-out and label entries below are written whether or not the switch above
            // added a Move button. Distance takes precedence over the unit check because of the
            // early return.
            if (distanceTooFar)
            {
                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Move);
                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Move, this.textIdConfig.DistanceTooFar);
                return;
            }

            // Movement is greyed out when the hero carries no units of type 100100004, unless the
            // FakeWorldmap feature restriction is active. Otherwise the label is the
            // collect-treasure text on treasure tiles and the default move text elsewhere.
            if (selectedHeroentity.UnitCount(100100004) <= 0 && !this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
            {
                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Move);
                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Move, this.textIdConfig.MoveHeroNotEnoughUnits);
            }
            else
            {
                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Move, this.currentTileState == WorldMapRingMenuUiStatusFactory.TileState.Treasure ? this.textIdConfig.CollectTreasure : this.textIdConfig.DefaultMove);
            }
        }


        /// <summary>
        /// Travel time is the base duration from balancing property 101100047 divided by the hero's
        /// value 101100053, times the tile distance from the hero to the target. For example, base
        /// 60, speed 2 and distance 3 give (60 / 2) * 3 = 90. Because this is double arithmetic, a
        /// speed of 0 gives an infinite time rather than an exception.
        /// </summary>
        private WorldMapRingMenuButtonVO CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType type)
        {
            double speed = this.GameEntityModelReader.GetHero(this.selectedHero.ID).GetValue(101100053);
            double baseDuration = this.BalancingXmlModel.GetPropertyItemVOById(101100047).DefaultValue;
            int distance = PathfindingHelper.GetTileDistance(this.currentPos, this.selectedHero.Position);
            double moveTime = (baseDuration / speed) * distance;

            //since we are on the tile itself for combat actions we show no timer
            bool isCombatActionButton = (type == WorldMapRingMenuButtonType.Attack || type == WorldMapRingMenuButtonType.Support);
            // Example: an Attack at distance 1 gets a null TimerText, while a Move at distance 1
            // still gets a formatted duration.
            string timerText = isCombatActionButton && distance <= 1 ? null : Localize.Duration(moveTime, LocalizeDurationOptions.Short);

            WorldMapRingMenuButtonVO buttonVO = new WorldMapRingMenuButtonVO(type) { TimerText = timerText };
            return buttonVO;
        }

        /// <summary>
        /// Offers Attack on a single foreign hero, an enemy castle or an NPC. No Attack is offered
        /// while any battle is on the tile or the selected hero is fighting. Each greyed-out branch
        /// also sets the Attack callout ID to NotInAnyAlliance.
        /// </summary>
        private void HandleAttack(WorldMapRingMenuUiStatusVO result, bool distanceTooFar)
        {
            if (this.battlesOnTile > 0 || this.selectedHero.IsInBattle)
            {
                return;
            }

            HeroEntity selectedHeroentity = this.GameEntityModelReader.OwnActiveArea.SelectedHero();
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                    // In the OneHero state this loop runs once. The hero must not be the selected
                    // one, must belong to another player and must be standing still (Movement
                    // null). It must also be outside the own alliance, or the own player must have
                    // no alliance at all.
                    for (int i = 0; i < this.heroesOnTile.Count; i++)
                    {
                        if (this.heroesOnTile[i].ID != this.selectedHero.ID && this.heroesOnTile[i].PlayerId != this.ownPlayerEntityId && this.heroesOnTile[i].Movement == null)
                        {
                            if (this.ownAllianceId == NotInAnyAlliance || this.heroesOnTile[i].AllianceId != this.ownAllianceId)
                            {
                                this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Attack));
                                // Returns straight away so that CheckAttackWithoutSoldiers cannot
                                // add a second Attack label, which Dictionary.Add would reject.
                                if (distanceTooFar)
                                {
                                    result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Attack);
                                    result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.DistanceTooFar);
                                    result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
                                    return;
                                }

                                this.CheckAttackWithoutSoldiers(result, selectedHeroentity);
                                break;
                            }
                        }
                    }

                    break;
                // Attacking a castle also requires that the castle is not under peace protection.
                // The protection check only runs once the distance check has passed.
                case WorldMapRingMenuUiStatusFactory.TileState.EnemyCastle:
                    if (this.battle == null)
                    {
                        if (this.ownAllianceId == NotInAnyAlliance || this.castleVO.AllianceId != this.ownAllianceId)
                        {
                            this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Attack));
                            if (distanceTooFar)
                            {
                                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Attack);
                                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.DistanceTooFar);
                                result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
                                return;
                            }

                            // ProtectDurationTimeStamp is compared against
                            // TimeUtil.RealTimeSinceStartup. While the stamp is still ahead,
                            // Attack is shown but greyed out with the peace-protection label.
                            if (this.castleVO.ProtectDurationTimeStamp > TimeUtil.RealTimeSinceStartup)
                            {
                                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Attack);
                                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.UnterPeaceProtection);
                                result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
                            }
                            else
                            {
                                this.CheckAttackWithoutSoldiers(result, selectedHeroentity);
                            }
                        }
                    }

                    break;
                // NPCs can be attacked regardless of owner or alliance, subject only to distance
                // and the unit check.
                case WorldMapRingMenuUiStatusFactory.TileState.Npc:
                    if (this.battle == null)
                    {
                        this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Attack));
                        if (distanceTooFar)
                        {
                            result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Attack);
                            result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.DistanceTooFar);
                            result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
                            return;
                        }

                        this.CheckAttackWithoutSoldiers(result, selectedHeroentity);
                    }

                    break;
            }
        }

        /// <summary>
        /// Handles the three outpost states. Without an alliance, a disabled OutpostNoAlliance
        /// button is shown with no label. A neutral outpost offers OccupyOutpost. An allied outpost
        /// offers Support only when a supportable battle is there. An enemy outpost offers Attack
        /// only when there is no supportable battle.
        /// </summary>
        private void HandleOutpost(WorldMapRingMenuUiStatusVO result)
        {
            if (this.selectedHero.IsInBattle)
            {
                return;
            }

            if (this.currentTileState != WorldMapRingMenuUiStatusFactory.TileState.NeutralOutpost && this.currentTileState != WorldMapRingMenuUiStatusFactory.TileState.EnemyOutpost && this.currentTileState != WorldMapRingMenuUiStatusFactory.TileState.AllyOutpost)
            {
                return;
            }

            if (this.ownAllianceId == NotInAnyAlliance)
            {
                this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.OutpostNoAlliance));
                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.OutpostNoAlliance);
                return;
            }

            HeroEntity selectedHeroentity = this.GameEntityModelReader.OwnActiveArea.SelectedHero();

            WorldMapRingMenuButtonType buttonType;
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.NeutralOutpost:
                    buttonType = WorldMapRingMenuButtonType.OccupyOutpost;
                    break;
                case WorldMapRingMenuUiStatusFactory.TileState.AllyOutpost:
                    if (!this.HasTileSupportableBattle())
                    {
                        return;
                    }
                    
                    buttonType = WorldMapRingMenuButtonType.Support;
                    break;
                case WorldMapRingMenuUiStatusFactory.TileState.EnemyOutpost:
                    if (this.HasTileSupportableBattle())
                    {
                        return;
                    }

                    buttonType = WorldMapRingMenuButtonType.Attack;
                    // Example: with a minimum of 300 from balancing property 101100181, a
                    // remaining occupation time of exactly 300 already greys out Attack. The
                    // callout ID here is 0, unlike the -1 used elsewhere.
                    double minimumOccupationTime = this.BalancingXmlModel.GetItemVO<PropertyItemXmlNodeVO>(101100181).DefaultValue;
                    if (this.outpostVO.RemainingOccupationTime <= minimumOccupationTime)
                    {
                        result.ButtonsToGreyOut.Add(buttonType);
                        result.ButtonsLabels[buttonType] = this.textIdConfig.NotEnoughOccupationTime;
                        result.ButtonCalloutIDs[buttonType] = 0;
                    }

                    break;
                default:
                    return;
            }

            // Labels are set through the indexer in this method, so the unit check may overwrite
            // the occupation-time label without throwing. It also does not clash with a Support
            // label that HandleSupport added earlier.
            this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(buttonType));
            if (selectedHeroentity.UnitCount(100100004) <= 0 && !this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
            {
                result.ButtonsToGreyOut.Add(buttonType);
                result.ButtonsLabels[buttonType] = this.textIdConfig.AttackNotEnoughUnits;
                if (buttonType == WorldMapRingMenuButtonType.Attack)
                {
                    result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
                }
            }
        }

        /// <summary>
        /// Sets the Attack label and, when the hero has no units of type 100100004 and FakeWorldmap
        /// is not restricted, greys Attack out. It uses ButtonsLabels.Add, so it may run only once
        /// per result and only when no Attack label exists yet.
        /// </summary>
        private void CheckAttackWithoutSoldiers(WorldMapRingMenuUiStatusVO result, HeroEntity selectedHeroentity)
        {
            if (selectedHeroentity.UnitCount(100100004) <= 0 && !this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
            {
                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Attack);
                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.AttackNotEnoughUnits);
                result.ButtonCalloutIDs[WorldMapRingMenuButtonType.Attack] = NotInAnyAlliance;
            }
            else
            {
                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Attack, this.textIdConfig.DefaultAttack);
            }
        }

        /// <summary>
        /// HeroOverview needs at least two heroes and no battle. Any battle on the tile shows
        /// BattleOverview instead, however many heroes are present.
        /// </summary>
        private void HandleOverview(WorldMapRingMenuUiStatusVO result)
        {
            if (this.heroesOnTile.Count > 1 && this.battlesOnTile == 0)
            {
                this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.HeroOverview));
            }
            else if (this.battlesOnTile > 0)
            {
                this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.BattleOverview));
            }
        }

        private void HandleGoToCastle(WorldMapRingMenuUiStatusVO result)
        {
            if (this.selectedHero.IsInBattle)
            {
                return;
            }

            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle:
                    bool isFound = false;
                    foreach (HeroVO heroVO in this.heroesOnTile)
                    {
                        if (heroVO.Identifier == this.selectedHero.Identifier)
                        {
                            isFound = true;
                            break;
                        }
                    }
                    
                    if (!isFound)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.GoToCastle));
                    }

                    break;
            }
        }

        /// <summary>
        /// Visiting is offered for allied and enemy castles but never for the own castle.
        /// </summary>
        private void HandleVisitCastle(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.AllyCastle:
                case WorldMapRingMenuUiStatusFactory.TileState.EnemyCastle:
                    this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.VistCastle));
                    break;
            }
        }

        /// <summary>
        /// The OneHero state already implies a single hero, but the count check is still needed for
        /// PlayerCastle, where any number of heroes can stand. The button appears only when that
        /// single hero is the player's own and is not the one already selected.
        /// </summary>
        private void HandleSelectHero(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                case WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle:
                    if (this.heroesOnTile.Count == 1 && this.heroesOnTile[0].PlayerId == this.ownPlayerEntityId && this.heroesOnTile[0].ID != this.selectedHero.ID)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.SelectHero));
                    }

                    break;
            }
        }

        /// <summary>
        /// Sending back is offered only when the selected hero is alone on an open tile. On the
        /// castle tile the OneHero state is never reached.
        /// </summary>
        private void HandleSendHeroBackToCastle(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                    if (this.heroesOnTile[0].ID == this.selectedHero.ID)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.SendHeroBackToCastle));
                    }

                    break;
            }
        }

        /// <summary>
        /// Hero info follows the same rule: only when the lone hero on the tile is the selected
        /// one.
        /// </summary>
        private void HandleHeroInfo(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                    if (this.heroesOnTile[0].ID == this.selectedHero.ID)
                    {
                        this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.HeroInfo));
                    }

                    break;
            }
        }

        /// <summary>
        /// Units can be assigned only while the selected hero is standing on the own castle tile.
        /// The loop stops at the first match.
        /// </summary>
        private void HandleAssignUnits(WorldMapRingMenuUiStatusVO result)
        {
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.PlayerCastle:
                    for (int i = 0; i < this.heroesOnTile.Count; i++)
                    {
                        if (this.heroesOnTile[i].ID == this.selectedHero.ID)
                        {
                            this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.AssignUnits));
                            break;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Castle relocation is never offered on a castle tile or any outpost. On every other tile
        /// the button is added first and then possibly disabled, with the first matching reason
        /// deciding the label.
        /// </summary>
        private void HandleRelocate(WorldMapRingMenuUiStatusVO result)
        {
            if (this.castleVO != null)
            {
                return;
            }
         
            switch (this.currentTileState)
            {
                case WorldMapRingMenuUiStatusFactory.TileState.NeutralOutpost:
                case WorldMapRingMenuUiStatusFactory.TileState.AllyOutpost:
                case WorldMapRingMenuUiStatusFactory.TileState.EnemyOutpost:
                    break;
                default:
                    this.AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.Relocate));

                    // If any of the own player's heroes in the current kingdom is in battle,
                    // relocation is disabled and the method returns before the tile checks run.
                    // The battle ID output is not used.
                    foreach (HeroVO heroVO in this.HeroModel.GetPlayerWorldObjects(this.GameEntityModelReader.CurrentKingdomType, this.GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId))
                    {
                        int battleId;
                        if (this.BattleModel.IsHeroInBattle(heroVO.ID, out battleId))
                        {
                            result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Relocate);
                            result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastleHeroesOutsideCastle);
                            return;
                        }
                    }

                    // NPC and treasure tiles fall to the default case and are always disabled as
                    // occupied. Empty and hero-only tiles go on to the battle and neighbour
                    // checks.
                    switch (this.currentTileState)
                    {
                        case WorldMapRingMenuUiStatusFactory.TileState.Empty:
                        case WorldMapRingMenuUiStatusFactory.TileState.OneHero:
                        case WorldMapRingMenuUiStatusFactory.TileState.MoreThanOneHero:
                            if (this.battlesOnTile > 0)
                            {
                                result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Relocate);
                                result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastleOccupiedTile);
                            }
                            else
                            {
                                // A single adjacent tile holding a boss monster, outpost, castle
                                // area or villain is enough to set isSurrounded. The break only
                                // leaves the switch, so scanning continues, but the flag can no
                                // longer turn false.
                                List<IntVector2> list = PathfindingHelper.GetAdjacentCoordinatesList(this.currentPos);

                                bool isSurrounded = false;
                                foreach (IntVector2 intVector2 in list)
                                {
                                    List<WorldMapObjectIdentifier> identifierList = this.WorldMapObjectModel.GetObjectsInPosition(intVector2);
                                    foreach (WorldMapObjectIdentifier identifier in identifierList)
                                    {
                                        switch (identifier.ObjectType)
                                        {
                                            case DataEntityTypeType.BOSS_MONSTER:
                                            case DataEntityTypeType.OUTPOST:
                                            case DataEntityTypeType.AREA:
                                            case DataEntityTypeType.VILLAIN:
                                                isSurrounded = true;
                                                break;
                                        }
                                    }
                                }

                                // After occupied neighbours, an ongoing battle involving the
                                // castle of the active area is checked, and only when neither
                                // applies does the button stay enabled with the plain relocate
                                // label.
                                int castleBattleId;
                                if (isSurrounded)
                                {
                                    result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Relocate);
                                    result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastleOccupiedTile);
                                }
                                else if (this.BattleModel.IsCastleInBattle(this.GameEntityModelReader.ActiveArea.GameEntityToken.EntityId, out castleBattleId))
                                {
                                    result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Relocate);
                                    result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastleUnderAttack);
                                }
                                else
                                {
                                    result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastle);
                                }
                            }

                            break;
                        default:
                            result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Relocate);
                            result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Relocate, this.textIdConfig.RelocateCastleOccupiedTile);
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Alliance trading is offered only on castles of alliance members other than the player.
        /// </summary>
        private void HandleAlianceTrading(WorldMapRingMenuUiStatusVO result)
        {
            if (this.currentTileState == TileState.AllyCastle)
            {
                AddButtonToShow(result, new WorldMapRingMenuButtonVO(WorldMapRingMenuButtonType.AllianceTrading));
            }
        }

        /// <summary>
        /// Support is offered wherever HasTileSupportableBattle finds a battle, in any tile state.
        /// It is greyed out with the not-enough-units label when the hero carries no units of type
        /// 100100004 and FakeWorldmap is not restricted.
        /// </summary>
        private void HandleSupport(WorldMapRingMenuUiStatusVO result, bool distanceTooFar)
        {
            if (this.HasTileSupportableBattle())
            {
                this.AddButtonToShow(result, this.CreateButtonWithDistanceTimer(WorldMapRingMenuButtonType.Support));

                HeroEntity selectedHeroentity = this.GameEntityModelReader.OwnActiveArea.SelectedHero();
                if (selectedHeroentity.UnitCount(100100004) <= 0 && !this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.FakeWorldmap))
                {
                    result.ButtonsToGreyOut.Add(WorldMapRingMenuButtonType.Support);
                    result.ButtonsLabels.Add(WorldMapRingMenuButtonType.Support, this.textIdConfig.AttackNotEnoughUnits);
                }
            }
        }

        /// <summary>
        /// The first button added for a type wins, and later attempts for the same type are
        /// ignored. For example, the Support button with its timer from HandleSupport is kept when
        /// HandleOutpost tries to add Support again.
        /// </summary>
        private void AddButtonToShow(WorldMapRingMenuUiStatusVO status, WorldMapRingMenuButtonVO vo)
        {
            if (!status.ButtonsToShow.ContainsKey(vo.ButtonType))
            {
                status.ButtonsToShow.Add(vo.ButtonType, vo);
            }
        }

        /// <summary>
        /// Returns false while the selected hero is fighting, when no battle was counted on the
        /// tile, or when the hero already stands on the tile. Otherwise it re-queries the battles
        /// at the position and considers only own and alliance battles, ignoring all other battle
        /// types.
        /// </summary>
        private bool HasTileSupportableBattle()
        {
            if (this.selectedHero.IsInBattle)
            {
                return false;
            }
            if (this.battlesOnTile <= 0)
            {
                return false;
            }
            if (this.selectedHero.Position == this.currentPos)
            {
                return false;
            }

            Coordinate coordinate = new Coordinate(this.currentPos, this.GameEntityModelReader.CurrentKingdomType);
            List<BattleVO> listOfBattles = this.BattleModel.GetListOfBattleOnPosition(coordinate);
            foreach (BattleVO battle in listOfBattles)
            {
                // A battle that is not a destruction battle and lets attackers be supported is
                // skipped. Any own or alliance battle that is a destruction battle, or that does
                // not allow attacker support, makes the tile supportable. For example, one
                // non-destruction OwnBattle with CanSupportAttacker true gives false, while the
                // same battle with IsDestruction true gives true.
                if (battle.BattleType == BattleType.OwnBattle || battle.BattleType == BattleType.AllianceBattle)
                {
                    if (!battle.IsDestruction && battle.CanSupportAttacker)
                    {
                        continue;
                    }

                    return true;
                }
            }

            return false;
        }
    }
}

/*
 * Keeps the client-side state of one area entity: buildings and decorations by construction type
 * and ID, a grid of tile states, the expansion sector grid, per-resource click offsets against
 * daily caps, two countdown timers and the selected hero. InitEntity must run first, because it
 * creates the collections, reads the location view configuration and explores the origin sector,
 * which creates that sector's tile states. Tile states are created only by the two
 * SetTileStateRange overloads, which expansion and fortification binding call. Placement checks
 * and FillCoordinates only read or update tiles that already exist. Build, ChangeBuilding and
 * RemoveBuilding keep the ID dictionaries, tile footprints, the two XML name sets and the
 * construction token in step, while fortifications reach the tile grid only through
 * BindFortificationPositions and UnbindFortificationPositions.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
    /// <summary>
    /// The explicit IAreaEntity members near the end forward to the base entity's item methods, so
    /// callers that hold an IAreaEntity read and write the same values as callers that hold the
    /// class.
    /// </summary>
    public class AreaEntity : AGameEntity, IAreaBuildingModel, IAreaCookieClickerModel, IAreaEntity, IAreaExpansionModel, IAreaFortificationModel
    {
        #region Nested Classes
        #endregion

        #region Instance Constants and Fields

        /// <summary>
        /// Per resource, the units added through ChangeResourceStockByID since the last reset;
        /// CheckDailyCap subtracts this from the resource's cap item value. It is filled with a
        /// zero for every ResourceType except None.
        /// </summary>
        private Dictionary<ResourceType, int> remainingClicksOffset;
        /// <summary>
        /// Length of the reset window in seconds, compared with the Unity Time.time elapsed since
        /// timeStampDailyCap.
        /// </summary>
        private int deltaTimeToDailyCapReset;
        /// <summary>
        /// The Time.time captured whenever DeltaTimeToDailyCapReset is assigned; CheckResetTimer
        /// reads it but does not renew it.
        /// </summary>
        private float timeStampDailyCap;

        // building part
        private Dictionary<ConstructionType, Dictionary<int, BuildingVO>> buildingsById;
        /// <summary>
        /// XML node names of buildings added in any status other than BuildInProgress; a name stays
        /// while at least one Building or Decoration with that name remains.
        /// </summary>
        private HashSet<string> buildingXmlNames;
        /// <summary>
        /// XML node names of buildings added while in BuildInProgress; a name leaves this set only
        /// when a building with the same name is added in another status.
        /// </summary>
        private HashSet<string> buildingXmlNamesUnderConstruction;
        /// <summary>
        /// Tile state per grid coordinate. Entries appear only through SetTileStateRange, so a
        /// coordinate missing here lies outside every explored or fortified rectangle.
        /// </summary>
        private Dictionary<IntVector2, TileState> tileStatesByCoordinates;
        /// <summary>
        /// Supplies MaximumExpansions and the long and short sector sizes. It is set in InitEntity
        /// before InitGridLogic reads it.
        /// </summary>
        private LocationViewConfiguration config;
        /// <summary>
        /// Token of the construction currently under construction, or a token with ID -1 and type
        /// None once that construction stops being under construction; CheckConstructionToken
        /// maintains it.
        /// </summary>
        private BuildingToken constructionToken;

        // timer stuff
        private int relocateCastleTimer;
        /// <summary>
        /// RealTimeSinceStartup taken when RelocateCastleTimer was last assigned; the remaining
        /// time counts from this moment.
        /// </summary>
        private float relocateCastleTimeStamp;

        // hero part
        private int selectedHeroEntityId;

        // cave part
        private int caveCollectionTimer;
        /// <summary>
        /// RealTimeSinceStartup taken when CaveCollectionTimer was last assigned.
        /// </summary>
        private float caveCollectionTimestamp;

        // expansion part
        private SectorState[,] sectors;

        #endregion

        #region Constructors

        /// <summary>
        /// All collections stay null until InitEntity runs, so every other member needs that call
        /// first.
        /// </summary>
        public AreaEntity(GameEntityToken gameEntityToken) : base(gameEntityToken) { }

        #endregion

        #region Instance Properties

        #endregion

        #region Instance Methods

        #region Building

        /// <summary>
        /// Returns true when every tile of the footprint that starts at destination and spans
        /// building.Size exists and is either empty or held by a building with the same ID, so a
        /// building may be moved onto part of its own current footprint. For a 2x2 building at
        /// (3,4), the loops check x 3..4 and y 4..5.
        /// </summary>
        public bool CanPlaceBuilding(IBasicBuildingVO building, IntVector2 destination)
        {
            // This is the exclusive far corner of the footprint: the loops below stop one short of
            // it on each axis.
            IntVector2 origin = new IntVector2(destination.x + building.Size.x, destination.y + building.Size.y);

            // out of range
            if (!tileStatesByCoordinates.ContainsKey(destination) || !tileStatesByCoordinates.ContainsKey(origin))
                return false;

            for (int y = destination.y; y < origin.y; y++)
            {
                for (int x = destination.x; x < origin.x; x++)
                {
                    // A tile inside the range that is absent from the dictionary is out of range too.
                    TileState tileState;
                    if (!tileStatesByCoordinates.TryGetValue(new IntVector2(x, y), out tileState))
                        return false;

                    // A null tile state counts as free, as does a tile held by this same building
                    // ID.
                    if (tileState != null && tileState.BuildingVO != null && tileState.BuildingVO.ID != building.ID)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a new building. If the ID already exists for its type, the call goes to
        /// ChangeBuilding so that the old footprint is cleared. The building's Type always has an
        /// entry, because InitEntity creates one for every ConstructionType.
        /// </summary>
        public void Build(BuildingVO building)
        {
            Dictionary<int, BuildingVO> buildingsByType = buildingsById[building.Type];

            if (buildingsByType.ContainsKey(building.ID))
            {
                ChangeBuilding(building);
                return;
            }

            // FillCoordinates marks only tiles that already exist and silently skips the rest of
            // the footprint.
            buildingsByType.Add(building.ID, building);
            FillCoordinates(building);

            // Runs after storing the building, so the token can point at this building while it is
            // under construction.
            CheckConstructionToken(building);
            AddToXmlIds(building);
        }


        /// <summary>
        /// Replaces the stored VO for this ID. When the coordinates moved, the old footprint is
        /// cleared before the new one is written; with equal coordinates the new fill simply
        /// overwrites the same tiles with the new VO.
        /// </summary>
        public void ChangeBuilding(BuildingVO building)
        {
            Dictionary<int, BuildingVO> buildingsByType = buildingsById[building.Type];

            // first check if this building already exists and if coordinates changed
            // so we can remove the old coordinates
            BuildingVO oldBuilding;
            if (buildingsByType.TryGetValue(building.ID, out oldBuilding))
            {
                bool removeOld = oldBuilding.Coordinates != building.Coordinates;
                if (removeOld)
                    FillCoordinates(oldBuilding, true);
            }

            // fill the coordinates of the new building
            FillCoordinates(building);

            // override building
            buildingsById[building.Type][building.ID] = building;

            CheckConstructionToken(building);
            AddToXmlIds(building);
        }

        /// <summary>
        /// Keeps the two name sets in step with the status. BuildInProgress adds the name to the
        /// under-construction set; any other status adds it to the constructed set and takes it out
        /// of the under-construction set.
        /// </summary>
        private void AddToXmlIds(BuildingVO building)
        {
            // add to XML Names
            if (building.BuildingStatus != BuildingStatus.BuildInProgress)
            {
                buildingXmlNames.Add(building.XmlNode.Name);
                if (IsBuildingUnderConstruction(building.XmlNode.Name))
                {
                    buildingXmlNamesUnderConstruction.Remove(building.XmlNode.Name);
                }
            }
            else
            {
                buildingXmlNamesUnderConstruction.Add(building.XmlNode.Name);
            }
        }

        /// <summary>
        /// The VO is removed from its type dictionary before RemoveFromXmlIds scans the
        /// dictionaries. The scan therefore cannot find this building itself, and the name can drop
        /// from the constructed set.
        /// </summary>
        public void RemoveBuilding(BuildingVO building)
        {
            Dictionary<int, BuildingVO> buildingsByType = buildingsById[building.Type];

            // remove VO from list and restore
            buildingsByType.Remove(building.ID);
            // Clears the footprint to null, whatever building the tiles held at that moment.
            FillCoordinates(building, true);

            // If this building held the construction token and is no longer under construction,
            // the token is reset; a building still under construction keeps the token or takes it.
            CheckConstructionToken(building);
            RemoveFromXmlIds(building.XmlNode.Name);
        }

        /// <summary>
        /// True once at least one building with this XML name was added in a status other than
        /// BuildInProgress and not every such building was removed since.
        /// </summary>
        public bool IsBuildingConstructed(string buildingXmlName)
        {
            return buildingXmlNames.Contains(buildingXmlName);
        }

        public bool IsBuildingUnderConstruction(string buildingXmlName)
        {
            return buildingXmlNamesUnderConstruction.Contains(buildingXmlName);
        }

        /// <summary>
        /// Scans only the Building and Decoration dictionaries, so a matching name in any other
        /// construction type does not keep the name. The under-construction set is left unchanged.
        /// </summary>
        private void RemoveFromXmlIds(string xmlName)
        {
            foreach (BuildingVO b in this.buildingsById[ConstructionType.Building].Values)
            {
                if (b.XmlNode.Name.Equals(xmlName))
                    return;
            }

            foreach (BuildingVO b in this.buildingsById[ConstructionType.Decoration].Values)
            {
                if (b.XmlNode.Name.Equals(xmlName))
                    return;
            }

            // removed name from list, if no other building has the same name
            buildingXmlNames.Remove(xmlName);
        }

        public void WipeBuilding()
        {
        }

        /// <summary>
        /// Walks the rectangle from Coordinates up to Coordinates+Size (exclusive) and sets or
        /// clears the BuildingVO of each existing tile; missing tiles are skipped, not created. For
        /// example, Coordinates (2,2) with Size (3,1) touches (2,2), (3,2) and (4,2).
        /// </summary>
        private void FillCoordinates(BuildingVO building, bool remove = false)
        {
            for (int x = building.Coordinates.x; x < building.Coordinates.x + building.Size.x; x++)
            {
                for (int y = building.Coordinates.y; y < building.Coordinates.y + building.Size.y; y++)
                {
                    TileState tileState;
                    if (tileStatesByCoordinates.TryGetValue(new IntVector2(x, y), out tileState))
                    {
                        tileState.BuildingVO = remove ? null : building;
                    }
                }
            }
        }

        #endregion

        #region Cookie Clicker Methods

        /// <summary>
        /// Assigning the interval also records Time.time, so the reset window starts at the moment
        /// of assignment.
        /// </summary>
        public int DeltaTimeToDailyCapReset
        {
            get { return deltaTimeToDailyCapReset; }
            set
            {
                deltaTimeToDailyCapReset = value;
                this.timeStampDailyCap = UnityEngine.Time.time;
            }
        }

        /// <summary>
        /// Builds the offset dictionary with a zero for every ResourceType other than None;
        /// ResetResources then zeroes the same keys again.
        /// </summary>
        public void InitCookieClickerLogic()
        {
            remainingClicksOffset = new EnumDictionary<ResourceType, int>();

            foreach (ResourceType iD in System.Enum.GetValues(typeof(ResourceType)))
            {
                if (iD == ResourceType.None)
                {
                    continue;
                }
                remainingClicksOffset[iD] = 0;
            }

            ResetResources();
        }

        /// <summary>
        /// Zeroes the offsets of every resource except None without recreating the dictionary.
        /// </summary>
        private void ResetResources()
        {
            foreach (ResourceType iD in System.Enum.GetValues(typeof(ResourceType)))
            {
                if (iD == ResourceType.None)
                {
                    continue;
                }
                remainingClicksOffset[iD] = 0;
            }
        }

        /// <summary>
        /// Adds amount to the click offset for this resource and raises the matching item value by
        /// the same amount, one per click. The offset dictionary has no key for None, so
        /// ResourceType.None throws here.
        /// </summary>
        public bool ChangeResourceStockByID(ResourceType id, int amount)
        {
            remainingClicksOffset[id] += amount;

            int val = ResourcesHelper.GetResourceItemId(id);

            // Passes true as the force flag and returns SetValue's result. The offset above has
            // already been raised even when SetValue returns false.
            return SetValue(val, GetValue(val) + amount, true);
        }

        /// <summary>
        /// When more than deltaTimeToDailyCapReset seconds have passed since the interval was
        /// assigned, all offsets are zeroed and this resource is seeded with amount. The stamp is
        /// renewed only by the DeltaTimeToDailyCapReset setter.
        /// </summary>
        public void CheckResetTimer(ResourceType id, int amount)
        {
            if (UnityEngine.Time.time - this.timeStampDailyCap > this.deltaTimeToDailyCapReset)
            {
                ResetResources();
                remainingClicksOffset[id] = amount;
            }
        }

        /// <summary>
        /// Runs the reset check first, so after the window passes the current bundle amount becomes
        /// the whole offset. Headroom is the cap item value minus the offset: a value of 50 with an
        /// offset of 48 leaves 2 and returns true, and an offset of 50 returns false.
        /// </summary>
        public bool CheckDailyCap(ResourceType res, int currentBundleAmount)
        {
            CheckResetTimer(res, currentBundleAmount);

            int dailyCap = 0;

            switch (res)
            {
                case ResourceType.Wood:
                    dailyCap = this.GetIntValue(101100038) - remainingClicksOffset[res];
                    break;
                case ResourceType.Stone:
                    dailyCap = this.GetIntValue(101100039) - remainingClicksOffset[res];
                    break;
            }

            // Returns true while headroom remains. Any resource other than Wood or Stone gives 0
            // and returns false.
            return dailyCap > 0;
        }

        /// <summary>
        /// Zeroes only this resource's offset and leaves the reset window as it is.
        /// </summary>
        public void ResetOffset(ResourceType res)
        {
            remainingClicksOffset[res] = 0;
        }

        /// <summary>
        /// Clears the offsets but keeps the dictionary and the reset interval.
        /// </summary>
        public void WipeCookieClicker()
        {
            ResetResources();
        }

        #endregion

        #region Timer Methods

        /// <summary>
        /// The last ID accepted by SetSelectedHero, or 0 until a hero has been accepted.
        /// </summary>
        public int SelectedHeroEntityId => selectedHeroEntityId;

        /// <summary>
        /// Assigning the timer also stamps RealTimeSinceStartup. Reading it returns the duration as
        /// assigned, not the time left.
        /// </summary>
        public int RelocateCastleTimer
        {
            set
            {
                this.relocateCastleTimer = value;
                this.relocateCastleTimeStamp = TimeUtil.RealTimeSinceStartup;
            }
            get { return this.relocateCastleTimer; }
        }

        /// <summary>
        /// Seconds left are stamp + timer - now. A 60-second timer set at 100 reads 15 at 145 and
        /// turns negative after 160, because it is not clamped at zero.
        /// </summary>
        public float RelocateCastleRemainingTime { get { return this.relocateCastleTimeStamp + this.relocateCastleTimer - TimeUtil.RealTimeSinceStartup; } }

        /// <summary>
        /// Follows the same pattern as RelocateCastleTimer: assigning it restarts the countdown
        /// from the current real time.
        /// </summary>
        public int CaveCollectionTimer
        {
            set
            {
                this.caveCollectionTimer = value;
                this.caveCollectionTimestamp = TimeUtil.RealTimeSinceStartup;
            }
            get { return this.caveCollectionTimer; }
        }

        /// <summary>
        /// Like RelocateCastleRemainingTime, this turns negative once the timer has run out.
        /// </summary>
        public float CaveCollectionRemainingTime { get { return this.caveCollectionTimestamp + this.caveCollectionTimer - TimeUtil.RealTimeSinceStartup; } }

        /// <summary> -1 while no hero is in the cave, as the cave's dialog and panel read it. </summary>
        public int HeroInCaveID { get; set; } = -1;
        public int HeroCaveLevel { get; set; }
        public int HeroCaveVisitCount { get; set; }

        #endregion

        #region Initialization

        /// <summary>
        /// The order matters here. The dictionaries and config must exist before InitGridLogic,
        /// which sizes the sector grid from config and creates the origin sector's tile states.
        /// Every ConstructionType, None included, gets an empty inner dictionary, so the indexer
        /// lookups elsewhere do not throw for any enum value.
        /// </summary>
        public override void InitEntity()
        {
            buildingsById = new EnumDictionary<ConstructionType, Dictionary<int, BuildingVO>>();
            buildingXmlNames = new HashSet<string>();
            buildingXmlNamesUnderConstruction = new HashSet<string>();

            foreach (ConstructionType constructionType in System.Enum.GetValues(typeof(ConstructionType)))
                buildingsById.Add(constructionType, new Dictionary<int, BuildingVO>());

            tileStatesByCoordinates = new Dictionary<IntVector2, TileState>();
            this.config = GameConfigurations.Instance.LocationViewConfiguration;
            // Starts at BuildingToken.Default until CheckConstructionToken replaces it.
            constructionToken = BuildingToken.Default;

            InitGridLogic();
            InitCookieClickerLogic();
        }

        #endregion

        #region Fortification & Protection

        public float AttackProtectionTimeStamp { get; set; }

        public DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType AttackProtectionType { get; set; }

        public int MapId { get; set; }

        /// <summary>
        /// Casts MapId directly to a KingdomType value without any range check.
        /// </summary>
        public KingdomType KingdomType => (KingdomType)this.MapId;

        #endregion

        #region Generic specific Methods

        /// <summary>
        /// Wraps the pair in a BuildingToken and uses the token lookup, which returns null when
        /// nothing matches.
        /// </summary>
        public BuildingVO GetConstruction(ConstructionType type, int id)
        {
            return GetConstruction(new BuildingToken(id, type));
        }

        public BuildingVO GetConstruction(BuildingToken token)
        {
            Dictionary<int, BuildingVO> buildingsByType;
            BuildingVO buildingVO;

            if (this.buildingsById.TryGetValue(token.ConstructionType, out buildingsByType) &&
                buildingsByType.TryGetValue(token.ID, out buildingVO))
            {
                return buildingVO;
            }

            return null;
        }

        /// <summary>
        /// Returns a new list on every call. With None it concatenates every type in dictionary
        /// order; any other type returns only that type's VOs.
        /// </summary>
        public List<BuildingVO> GetConstructions(ConstructionType type = ConstructionType.None)
        {
            List<BuildingVO> allConstructions = new List<BuildingVO>();

            if (type == ConstructionType.None)
            {
                foreach (Dictionary<int, BuildingVO> allConstructionsByType in this.buildingsById.Values)
                    allConstructions.AddRange(allConstructionsByType.Values);
            }
            else
                allConstructions.AddRange(buildingsById[type].Values);

            return allConstructions;
        }

        /// <summary>
        /// Returns the VO occupying the tile, or null when the tile is missing or empty.
        /// </summary>
        public BuildingVO GetConstruction(IntVector2 coords)
        {
            TileState tileState;

            if (this.tileStatesByCoordinates.TryGetValue(coords, out tileState))
                return tileState.BuildingVO;

            return null;
        }

        /// <summary>
        /// Looks up the current construction token. Once the token is reset to ID -1 and type None,
        /// the lookup finds the None dictionary and returns null unless a VO with that ID is stored
        /// there.
        /// </summary>
        public BuildingVO GetBuildingUnderConstruction()
        {
            Dictionary<int, BuildingVO> constructionsByType = this.buildingsById[this.constructionToken.ConstructionType];
            BuildingVO vo;
            constructionsByType.TryGetValue(this.constructionToken.ID, out vo);
            return vo;
        }

        #endregion

        #region Wipers

        /// <summary>
        /// Runs the building, cookie clicker, expansion and fortification wipers in that order. The
        /// expansion wipe rebuilds the sector grid and re-explores the origin sector.
        /// </summary>
        public void WipeAllData()
        {
            WipeBuilding();
            WipeCookieClicker();
            WipeExpansionData();
            WipeFortifiaction();
        }

        /// <summary>
        /// Sets explored from position to size(position+size)
        /// </summary>
        /// <param name="position"></param>
        /// <param name="size"></param>
        /// <param name="explored"></param>
        private void SetTileStateRange(IntVector2 position, IntVector2 size, bool explored)
        {
            // Creates missing tiles before writing, which is how the tile grid grows; existing
            // tiles keep their BuildingVO.
            for (int x = position.x; x < position.x + size.x; x++)
            {
                for (int y = position.y; y < position.y + size.y; y++)
                {
                    IntVector2 coord = new IntVector2(x, y);

                    // just ensure that this field exists
                    if (!this.tileStatesByCoordinates.ContainsKey(coord))
                        this.tileStatesByCoordinates.Add(coord, new TileState());

                    this.tileStatesByCoordinates[coord].Explored = explored;
                }
            }
        }

        /// <summary>
        /// Uses the same walk as the overload above, but sets the occupying VO and creates tiles
        /// where needed; passing null clears the rectangle. New tiles keep TileState's default
        /// Explored value.
        /// </summary>
        private void SetTileStateRange(IntVector2 position, IntVector2 size, BuildingVO buildingVO)
        {
            for (int x = position.x; x < position.x + size.x; x++)
            {
                for (int y = position.y; y < position.y + size.y; y++)
                {
                    IntVector2 coord = new IntVector2(x, y);

                    // just ensure that this field exists
                    if (!this.tileStatesByCoordinates.ContainsKey(coord))
                        this.tileStatesByCoordinates.Add(coord, new TileState());

                    this.tileStatesByCoordinates[coord].BuildingVO = buildingVO;
                }
            }
        }

        /// <summary>
        /// Called after each add or change. A VO under construction takes the token, and a VO that
        /// holds the token but is no longer under construction releases it. Any other VO leaves the
        /// token alone.
        /// </summary>
        private void CheckConstructionToken(BuildingVO voToCheck)
        {
            if (voToCheck.IsUnderConstruction)
                this.constructionToken = voToCheck.Token;
            else if (this.constructionToken == voToCheck.Token)
                this.constructionToken = new BuildingToken(-1, ConstructionType.None);
        }

        #endregion

        #region Heroes

        /// <summary>
        /// Accepts the ID only when a hero child with that ID exists; otherwise the previous
        /// selection stays.
        /// </summary>
        public void SetSelectedHero(int entityId)
        {
            AGameEntity entity;
            bool heroFound = TryGetChildEntity(new GameEntityToken(entityId, DataEntityTypeClient.DataEntityTypeType.HERO), out entity);
            if (heroFound)
            {
                this.selectedHeroEntityId = entityId;
                return;
            }

            return;
        }

        /// <summary>
        /// Falls back to the first child whose token type is HERO when the stored ID does not
        /// resolve. It returns null when no hero child exists, and also when the entity found is
        /// not a HeroEntity.
        /// </summary>
        public HeroEntity SelectedHero()
        {
            AGameEntity entity;
            bool heroFound = TryGetChildEntity(new GameEntityToken(this.selectedHeroEntityId, DataEntityTypeClient.DataEntityTypeType.HERO), out entity);
            if (!heroFound)
            {
                List<AGameEntity> children = GetChildren();
                if (children.Count != 0)
                {
                    for (int i = 0; i < children.Count; i++)
                    {
                        if (children[i].GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.HERO)
                        {
                            entity = children[i];
                            break;
                        }
                    }
                    if (entity == null)
                    {
                        return null;
                    }
                }
            }

            return entity as HeroEntity;
        }

        /// <summary>
        /// Collects the children whose token type is HERO into a new list, in child order.
        /// </summary>
        public List<HeroEntity> GetHeroes()
        {
            List<AGameEntity> children = GetChildren();
            List<HeroEntity> heroes = new List<HeroEntity>();

            for (int i = 0; i < children.Count; i++)
            {
                if (children[i].GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.HERO)
                {
                    HeroEntity heroEntity = children[i] as HeroEntity;

                    // add all our heroes...
                    heroes.Add(heroEntity);
                }
            }

            return heroes;
        }

        #endregion



        #region Expansion

        /// <summary>
        /// Allocates a fresh MaximumExpansions by MaximumExpansions sector grid, then makes sector
        /// (0,0) Full. This also marks its whole long-by-long tile block explored.
        /// </summary>
        private void InitGridLogic()
        {
            sectors = new SectorState[config.MaximumExpansions, config.MaximumExpansions];

            UpgradeExpansion(0, 0, SectorState.Full);
        }

        /// <summary>
        /// True only for an existing tile with Explored set; missing coordinates return false.
        /// </summary>
        public bool IsExplored(IntVector2 coord)
        {
            return tileStatesByCoordinates.ContainsKey(coord) && tileStatesByCoordinates[coord].Explored;
        }

        public bool IsExplored(int x, int y)
        {
            return IsExplored(new IntVector2(x, y));
        }

        /// <summary>
        /// Counts a half sector as 1 and a full sector as 2. The origin alone gives 2, and one more
        /// HalfVertical sector makes it 3.
        /// </summary>
        public int ExpansionAmount
        {
            get
            {
                int fields = 0;

                for (int y = 0; y < sectors.GetLength(1); y++)
                {
                    for (int x = 0; x < sectors.GetLength(0); x++)
                    {
                        switch (sectors[x, y])
                        {
                            case SectorState.HalfHorizontal:
                            case SectorState.HalfVertical:
                                {
                                    fields += 1;
                                    break;
                                }
                            case SectorState.Full:
                                {
                                    fields += 2;
                                    break;
                                }
                        }
                    }
                }

                return fields;
            }
        }

        /// <summary>
        /// Expand next sector.
        /// </summary>
        /// <param name="expansion"></param>
        public void Expand(ExpansionVO expansion)
        {
            // Coordinates here are sector indices into the grid, not tile coordinates, so
            // out-of-range indices throw.
            int x = expansion.Coordinates.x;
            int y = expansion.Coordinates.y;

            // Expanding in the direction that complements an existing half makes the sector Full.
            // Vertical on a HalfHorizontal sector gives Full, and on any other state HalfVertical;
            // Horizontal mirrors this. Any other direction value changes nothing.
            switch (expansion.Direction)
            {
                case ExpansionDirection.Vertical:
                    UpgradeExpansion(x, y, sectors[x, y] == SectorState.HalfHorizontal ? SectorState.Full : SectorState.HalfVertical);
                    break;
                case ExpansionDirection.Horizontal:
                    UpgradeExpansion(x, y, sectors[x, y] == SectorState.HalfVertical ? SectorState.Full : SectorState.HalfHorizontal);
                    break;
            }
        }


        // #############################################################################################################################
        // API for View
        // #############################################################################################################################

        public SectorState GetSectorState(IntVector2 coords)
        {
            return sectors[coords.x, coords.y];
        }

        /// <summary>
        /// Takes sector indices, not tile coordinates, and does no bounds check.
        /// </summary>
        public SectorState GetSectorState(int x, int y)
        {
            return sectors[x, y];
        }

        /// <summary>
        /// Decides which expansions sector (x,y) may take, and requires the diagonal neighbour to
        /// be Full first. The variable vertical holds the x-1 neighbour and horizontal the y-1
        /// neighbour; both default to Full on the grid edge. With the origin Full, (1,0) yields
        /// Horizontal and (0,1) yields Vertical.
        /// </summary>
        public ExpansionDirection GetAllowedExpensionDirection(int x, int y)
        {
            // check if there are expanded areas, wile there are non-expanded areas.
            if (x > 0 && y > 0 && sectors[x - 1, y - 1] != SectorState.Full)
                return ExpansionDirection.None;

            SectorState vertical = SectorState.Full;
            SectorState horizontal = SectorState.Full;

            if (x > 0)
                vertical = sectors[x - 1, y];

            if (y > 0)
                horizontal = sectors[x, y - 1];

            switch (sectors[x, y])
            {
                case SectorState.Full:
                    {
                        return ExpansionDirection.None;
                    }
                case SectorState.Empty:
                    {
                        if (vertical == SectorState.Full && horizontal == SectorState.Full)
                        {
                            if (x > 0 && y > 0)
                                return ExpansionDirection.Vertical | ExpansionDirection.Horizontal;
                            else
                                return y > 0 ? ExpansionDirection.Vertical : ExpansionDirection.Horizontal;
                        }

                        if (vertical == SectorState.HalfHorizontal && horizontal == SectorState.Full)
                            return ExpansionDirection.Vertical;

                        if (vertical == SectorState.Full && horizontal == SectorState.HalfVertical)
                            return ExpansionDirection.Horizontal;

                        return ExpansionDirection.None;
                    }
                // A half-filled sector can be completed only in the other direction, and only once
                // the matching neighbour is Full.
                case SectorState.HalfHorizontal:
                    {
                        return vertical == SectorState.Full ? ExpansionDirection.Vertical : ExpansionDirection.None;
                    }
                case SectorState.HalfVertical:
                    {
                        return horizontal == SectorState.Full ? ExpansionDirection.Horizontal : ExpansionDirection.None;
                    }
            }

            return ExpansionDirection.None;
        }


        /// <summary>
        /// Rebuilds the sector grid and re-explores the origin; tile states already in the
        /// dictionary are kept.
        /// </summary>
        public void WipeExpansionData()
        {
            InitGridLogic();
        }


        /// <summary>
        /// Lists every sector that is not Empty, with its tile origin at index times
        /// ExpansionSizeLong on both axes. Iteration runs x outer and y inner, so sectors come out
        /// column by column.
        /// </summary>
        public List<KeyValuePair<IntVector2, SectorState>> GetAllExpandedSectors()
        {
            List<KeyValuePair<IntVector2, SectorState>> sectorsList = new List<KeyValuePair<IntVector2, SectorState>>();

            for (int x = 0; x < this.sectors.GetLength(0); x++)
            {
                for (int y = 0; y < this.sectors.GetLength(1); y++)
                {
                    if (this.sectors[x, y] != SectorState.Empty)
                        sectorsList.Add(new KeyValuePair<IntVector2, SectorState>(new IntVector2(x * this.config.ExpansionSizeLong, y * this.config.ExpansionSizeLong), this.sectors[x, y]));
                }
            }

            return sectorsList;
        }

        /// <summary>
        /// Gives the far horizontal tile edge. It takes the first listed sector with the largest
        /// tile x, so ties keep the lowest y. It adds the long size for Full or HalfHorizontal and
        /// the short size for HalfVertical. With a long size of 10 and only the origin Full the
        /// result is 10; with no sectors it is 0.
        /// </summary>
        public int MaximalHorizontalFieldExpansion
        {
            get
            {
                List<KeyValuePair<IntVector2, SectorState>> expandedSectors = GetAllExpandedSectors();
                KeyValuePair<IntVector2, SectorState>? maximalExpandedSector = null;

                foreach (KeyValuePair<IntVector2, SectorState> expandedSector in expandedSectors)
                {
                    if (!maximalExpandedSector.HasValue)
                        maximalExpandedSector = expandedSector;
                    else if (expandedSector.Key.x > maximalExpandedSector.Value.Key.x)
                        maximalExpandedSector = expandedSector;
                }

                int expansionSize = maximalExpandedSector.HasValue ? maximalExpandedSector.Value.Key.x : 0;
                if (maximalExpandedSector.HasValue)
                {
                    switch (maximalExpandedSector.Value.Value)
                    {
                        case SectorState.Full:
                            expansionSize += this.config.ExpansionSizeLong;
                            break;
                        case SectorState.HalfHorizontal:
                            expansionSize += this.config.ExpansionSizeLong;
                            break;
                        case SectorState.HalfVertical:
                            expansionSize += this.config.ExpansionSizeShort;
                            break;
                    }
                }

                return expansionSize;
            }
        }

        /// <summary>
        /// Does the same for y. Full and HalfVertical add the long size and HalfHorizontal the
        /// short size, and ties keep the lowest x because of the list order.
        /// </summary>
        public int MaximalVerticalFieldExpansion
        {
            get
            {
                List<KeyValuePair<IntVector2, SectorState>> expandedSectors = GetAllExpandedSectors();
                KeyValuePair<IntVector2, SectorState>? maximalExpandedSector = null;

                foreach (KeyValuePair<IntVector2, SectorState> expandedSector in expandedSectors)
                {
                    if (!maximalExpandedSector.HasValue)
                        maximalExpandedSector = expandedSector;
                    else if (expandedSector.Key.y > maximalExpandedSector.Value.Key.y)
                        maximalExpandedSector = expandedSector;
                }

                int expansionSize = maximalExpandedSector.HasValue ? maximalExpandedSector.Value.Key.y : 0;
                if (maximalExpandedSector.HasValue)
                {
                    switch (maximalExpandedSector.Value.Value)
                    {
                        case SectorState.Full:
                            expansionSize += this.config.ExpansionSizeLong;
                            break;
                        case SectorState.HalfHorizontal:
                            expansionSize += this.config.ExpansionSizeShort;
                            break;
                        case SectorState.HalfVertical:
                            expansionSize += this.config.ExpansionSizeLong;
                            break;
                    }
                }

                return expansionSize;
            }
        }

        /// <summary>
        /// Stores the new state and marks explored only the tile block that the change adds, chosen
        /// from the previous state. With long 10 and short 5, sector (1,0) going from Empty to
        /// HalfHorizontal explores x 10..19, y 0..4; going on to Full then explores x 10..19, y
        /// 5..9.
        /// </summary>
        private void UpgradeExpansion(int x, int y, SectorState state)
        {
            SectorState clientSector = sectors[x, y];
            sectors[x, y] = state;

            int imageTileStartPosX = x * config.ExpansionSizeLong;
            int imageTileStartPosY = y * config.ExpansionSizeLong;
            int width = config.ExpansionSizeLong;
            int height = config.ExpansionSizeLong;

            // From Empty, the block starts at the sector origin. From a half state it starts after
            // the half already explored and spans the short size on that axis.
            switch (clientSector)
            {
                case SectorState.Empty:
                    switch (state)
                    {
                        case SectorState.HalfVertical:
                            width = config.ExpansionSizeShort;
                            break;
                        case SectorState.HalfHorizontal:
                            height = config.ExpansionSizeShort;
                            break;
                    }
                    break;
                case SectorState.HalfHorizontal:
                    imageTileStartPosY += config.ExpansionSizeShort;
                    height = config.ExpansionSizeShort;
                    break;
                case SectorState.HalfVertical:
                    imageTileStartPosX += config.ExpansionSizeShort;
                    width = config.ExpansionSizeShort;
                    break;
            }

            SetTileStateRange(new IntVector2(imageTileStartPosX, imageTileStartPosY), new IntVector2(width, height),  true);
        }

        #endregion

        #region Implementation of IAreaEntity

        /// <summary>
        /// These explicit members only forward to the base entity's methods of the same name.
        /// </summary>
        double IAreaEntity.GetValue(int itemID)
        {
            return GetValue(itemID);
        }

        int IAreaEntity.GetIntValue(int itemId)
        {
            return GetIntValue(itemId);
        }

        bool IAreaEntity.SetValue(int itemID, double value, bool force)
        {
            return SetValue(itemID, value, force);
        }

        bool IAreaEntity.HasItem(int itemID)
        {
            return HasItem(itemID);
        }

        bool IAreaEntity.IsValueMaxedOut(int resId)
        {
            return IsValueMaxedOut(resId);
        }

        GameEntityToken IAreaEntity.GameEntityToken
        {
            get { return GameEntityToken; }
        }
        #endregion

        #region Fortificatios

        /// <summary>
        /// Each of these four properties returns the first VO in its type's dictionary, or null
        /// when that dictionary is empty or holds a VO that is not a fortification.
        /// </summary>
        public FortificationBuildingVO KeepVO {
            get
            {
                return GetFortificationBuildingVO(ConstructionType.Keep);
            }
        }

        public FortificationBuildingVO GateVO {
            get
            {
                return GetFortificationBuildingVO(ConstructionType.Gate);
            }
        }

        public FortificationBuildingVO WallVO {
            get
            {
                return GetFortificationBuildingVO(ConstructionType.Wall);
            }
        }

        public FortificationBuildingVO MoatVO {
            get
            {
                return GetFortificationBuildingVO(ConstructionType.Moat);
            }
        }

        /* Towers Are not sorted or ordered. */
        public List<FortificationBuildingVO> Towers
        {
            // Casts every Tower VO into a new list; a VO that is not a fortification throws
            // InvalidCastException.
            get
            {
                List<FortificationBuildingVO> towers = new List<FortificationBuildingVO>();
                foreach (BuildingVO b in buildingsById[ConstructionType.Tower].Values)
                {
                    towers.Add((FortificationBuildingVO)b);
                }
                return towers;
            }
        }

        /// <summary>
        /// Sorts a fresh copy with the element type's default comparison, so Towers itself stays
        /// unsorted.
        /// </summary>
        public List<FortificationBuildingVO> TowersSorted
        {
            get {
                List<FortificationBuildingVO> towers = Towers;
                towers.Sort();
                return towers;
            }
        }

        /// <summary>
        /// Dictionary enumeration order decides which VO is returned when several are stored.
        /// </summary>
        private FortificationBuildingVO GetFortificationBuildingVO(ConstructionType type)
        {
            Dictionary<int, BuildingVO> fortifications = buildingsById[type];
            foreach (BuildingVO b in fortifications.Values)
            {
                return b as FortificationBuildingVO;
            }
            return null;
        }

        /// <summary>
        /// Stores a fresh FortificationBuildingVO for each input and carries over only XmlNode, ID
        /// and BuildingStatus. Coordinates and tile VOs are not copied, and tile states stay
        /// untouched until BindFortificationPositions runs. The token check uses the input VO.
        /// </summary>
        public void AddFortifications(List<BuildingVO> fortifications)
        {
            for (int b = 0; b < fortifications.Count; b++)
            {
                BuildingVO fortification = fortifications[b];

                Dictionary<int, BuildingVO> buildingsByType = buildingsById[fortification.Type];

                FortificationBuildingVO newFortaficationBuilding = new FortificationBuildingVO(fortification.XmlNode, fortification.ID);
                newFortaficationBuilding.BuildingStatus = fortification.BuildingStatus;

                // overwrite fortification
                buildingsByType[fortification.ID] = newFortaficationBuilding;

                CheckConstructionToken(fortification);
            }
        }

        /// <summary>
        /// Replaces one fortification with a fresh VO carrying the new status. When an entry
        /// existed, its tile VOs and coordinates are carried over, and the cast throws
        /// InvalidCastException if that entry is not a FortificationBuildingVO.
        /// </summary>
        public void ChangeFortification(BuildingVO fortification)
        {
            Dictionary<int, BuildingVO> buildingsByType = buildingsById[fortification.Type];

            FortificationBuildingVO newFortaficationBuilding = new FortificationBuildingVO(fortification.XmlNode, fortification.ID);
            newFortaficationBuilding.BuildingStatus = fortification.BuildingStatus;

            // if building was already placed we must copy the list items and its coordinates
            BuildingVO oldVO;
            if (buildingsByType.TryGetValue(fortification.ID, out oldVO))
            {
                newFortaficationBuilding.CopyTileVOs(((FortificationBuildingVO)oldVO).TileVos);
                newFortaficationBuilding.Coordinates = oldVO.Coordinates;
            }

            // overwrite fortification
            buildingsByType[fortification.ID] = newFortaficationBuilding;

            CheckConstructionToken(fortification);
        }

        /// <summary>
        /// Clears the occupying VO from every tile rectangle of each fortification, then empties
        /// its TileVos. A later BindFortificationPositions therefore writes nothing for it until
        /// TileVos is filled again. SetTileStateRange creates missing tiles even while clearing.
        /// </summary>
        public void UnbindFortificationPositions()
        {
		    for (int c = 0; c < ConstructionTypeMapper.FortificationConstructionTypes.Count; c++)
            {
			    ConstructionType constructionType = ConstructionTypeMapper.FortificationConstructionTypes[c];

			    Dictionary<int, BuildingVO> buildingsByType = buildingsById[constructionType];

    		    foreach (BuildingVO bvo in buildingsByType.Values)
                {
				    FortificationBuildingVO vo = bvo as FortificationBuildingVO;
				    if (vo != null)
                    {
					    FortificationBuildingVO fortificationBuildingVO = vo;
					    int count = fortificationBuildingVO.TileVos.Count;

					    for (int j = 0; j < count; j++)
                        {
						    FortificationTileVO fortificationTileVo = fortificationBuildingVO.TileVos[j];
						    SetTileStateRange(fortificationTileVo.Position, fortificationTileVo.Size, null);
					    }

					    fortificationBuildingVO.TileVos.Clear();
				    }
                    else
                    {
					    throw new NotSupportedException("There a none FortificationBuildingVO in dictionary "+constructionType+". This should not be!");
				    }
			    }
		    }
	    }
        
        /// <summary>
        /// Writes each fortification into every tile rectangle listed in its TileVos, creating
        /// tiles as needed; where rectangles overlap, the later one wins. Here a VO that is not a
        /// fortification throws InvalidCastException from the cast, rather than the
        /// NotSupportedException used when unbinding.
        /// </summary>
        public void BindFortificationPositions()
        {
            for (int c = 0; c < ConstructionTypeMapper.FortificationConstructionTypes.Count; c++)
            {
                ConstructionType constructionType = ConstructionTypeMapper.FortificationConstructionTypes[c];
                Dictionary<int, BuildingVO> constructionsByType = buildingsById[constructionType];

                foreach (BuildingVO bvo in constructionsByType.Values)
                {
                    FortificationBuildingVO fortificationBuildingVO = (FortificationBuildingVO)bvo;
                    int count = fortificationBuildingVO.TileVos.Count;

                    for (int j = 0; j < count; j++)
                    {
                        FortificationTileVO fortificationTileVo = fortificationBuildingVO.TileVos[j];
                        
                        SetTileStateRange(fortificationTileVo.Position, fortificationTileVo.Size, fortificationBuildingVO);
                    }
                }
            }
        }

        public void WipeFortifiaction()
        {
        }
        #endregion
    }
    #endregion
}

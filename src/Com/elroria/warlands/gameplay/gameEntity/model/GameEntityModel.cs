/*
 * Client-side registry of game entities, keyed by token. It also gives shortcuts to the local
 * player's player, areas, heroes, alliance and faction. CreateOrGetGameEntity fills the registry
 * through the injected factory, and it sets OwnPlayer whenever it sees the player's own player
 * entity. Most own-player accessors dereference OwnPlayer or OwnActiveArea, so those must be set
 * first. Property ids changed by buffs are collected and later sent, once each, through the signal
 * passed to Update.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player;

namespace com.elroria.warlands.gameplay.gameEntity.model
{
    public class GameEntityModel : IGameEntityModelReader
    {
        /// <summary>
        /// One entity per token. A later entity with the same token replaces the earlier one.
        /// </summary>
        private readonly Dictionary<GameEntityToken, AGameEntity> GameEntities;
        /// <summary>
        /// A set, so a property changed many times between updates is sent only once.
        /// </summary>
        private readonly HashSet<int> propertiesChangedByBuffs;

        /// <summary>
        /// Must be assigned before CreateOrGetGameEntity meets a token it does not have yet.
        /// </summary>
        [Inject]
        public GameEntityFactory GameEntityFactory { get; set; }

        /// <summary>
        /// Stays null until CreateOrGetGameEntity is given the own player entity.
        /// </summary>
        public PlayerEntity OwnPlayer { get; private set; }
        public AreaEntity OwnActiveArea { get; set; }
        
        /// <summary>
        /// Needs OwnActiveArea to be set. CurrentKingdomType instead falls back to MainKingdom when
        /// it is null.
        /// </summary>
        public int CurrentMapId { get { return OwnActiveArea.MapId; } }
        public KingdomType CurrentKingdomType { get { if (OwnActiveArea != null) { return OwnActiveArea.KingdomType; } else return KingdomType.MainKingdom; } }

		public AreaEntity ActiveArea { get; set; }

        public AllianceEntity OwnAlliance
        {
            get
            {
                // The `as` cast gives null when the player's parent is missing or is not an
                // alliance.
                AGameEntity entity = OwnPlayer.Parent;
                return entity as AllianceEntity;
            }
        }

        /// <summary>
        /// The player's first child counts as the default area. Null when there is no player, no
        /// child, or the first child is not an area.
        /// </summary>
        public AreaEntity OwnDefaultArea { get { return OwnPlayer != null && OwnPlayer.GetChildren().Count > 0 ? OwnPlayer.GetChildren()[0] as AreaEntity : null; } }

        /// <summary>
        /// Only children of the active area that are marked own and carry the HERO token type.
        /// Needs OwnActiveArea to be set.
        /// </summary>
        public List<HeroEntity> OwnHeroes
        {
            get
            {
                List<HeroEntity> ownHeroes = new List<HeroEntity>();
                List<AGameEntity> activeAreaChildren = OwnActiveArea.GetChildren();

                for (int i = 0; i < activeAreaChildren.Count; i++)
                {
                    if (IsOwnHero(activeAreaChildren[i]))
                    {
                        ownHeroes.Add(activeAreaChildren[i] as HeroEntity);
                    }
                }

                return ownHeroes;
            }
        }

        /// <summary>
        /// Collects every hero child of every area the player owns; other children are skipped.
        /// </summary>
        public List<HeroEntity> AllOwnHeroes
        {
            get
            {
                List<HeroEntity> ownHeroes = new List<HeroEntity>();
                List<AGameEntity> playerAreas = OwnPlayer.GetChildren();

                for (int i = 0; i < playerAreas.Count; i++)
                {
					// The hard cast throws if any child of the player is not an AreaEntity.
					AreaEntity area = (AreaEntity)playerAreas[i];
                    List<AGameEntity> areaChildren = area.GetChildren();
                    for (int j = 0; j < areaChildren.Count; j++)
                    {
                        // Unlike OwnHeroes, this tests only the runtime type and not the
                        // IsOwnEntity flag.
                        if (areaChildren[j] is HeroEntity)
                        {
                            ownHeroes.Add(areaChildren[j] as HeroEntity);
                        }
                    }
                }

                return ownHeroes;
            }
        }

        /// <summary>
        /// Needs OwnPlayer to be set.
        /// </summary>
        public FactionEntity OwnFaction { get { return OwnPlayer.Faction; } }

        public GameEntityModel()
        {
            GameEntities = new Dictionary<GameEntityToken, AGameEntity>();
            propertiesChangedByBuffs = new HashSet<int>();
        }

        /// <summary>
        /// Returns the stored entity for the token. If there is none, it builds one with the
        /// factory, stores it and sets the out flag.
        /// </summary>
        public AGameEntity CreateOrGetGameEntity(GameEntityCreationVO entityCreation, out bool IsEntityNewlyCreated)
        {
            IsEntityNewlyCreated = false;

            AGameEntity entity;
            // TryGetValue leaves entity null when the token is absent, which sends it down the
            // create branch.
            GameEntities.TryGetValue(entityCreation.Token, out entity);

            if (entity == null)
            {
                entity = GameEntityFactory.Create(entityCreation);
                IsEntityNewlyCreated = true;
				AddServerEntity(entity);
            }

            // Checked for existing entities too, so OwnPlayer also picks up an own player entity
            // that was already registered.
            if (IsOwnPlayer(entity))
            {
                OwnPlayer = entity as PlayerEntity;
            }

            return entity;
        }
        
		public bool TryGetGameEntity(GameEntityToken token, out AGameEntity gameEntity)
		{
			return GameEntities.TryGetValue(token, out gameEntity);
		}

        /// <summary>
        /// Each of these checks needs both the server's ownership flag and the matching token type.
        /// </summary>
        private bool IsOwnArea(AGameEntity gameEntity)
        {
            return gameEntity.IsOwnEntity && gameEntity.GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.AREA;
        }

        private bool IsOwnPlayer(AGameEntity gameEntity)
        {
            return gameEntity.IsOwnEntity && gameEntity.GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.PLAYER;
        }

        private bool IsOwnHero(AGameEntity gameEntity)
        {
            return gameEntity.IsOwnEntity && gameEntity.GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.HERO;
        }

        private bool IsOwnEvent(AGameEntity gameEntity)
        {
            return gameEntity.IsOwnEntity && gameEntity.GameEntityToken.Type == DataEntityTypeClient.DataEntityTypeType.EVENTS;
        }

        /// <summary>
        /// Removing a token that is not there does nothing.
        /// </summary>
        public void RemoveGameEntity(GameEntityToken token)
        {
            GameEntities.Remove(token);
        }

        /// <summary>
        /// Returns null for an unknown token instead of throwing.
        /// </summary>
        public AGameEntity GetGameEntity(GameEntityToken token)
        {
            AGameEntity result;
            GameEntities.TryGetValue(token, out result);
            return result;
        }

        void AddServerEntity(AGameEntity entity)
        {
            // The indexer overwrites an existing entry, where Dictionary.Add would throw on a
            // duplicate token.
            GameEntities[entity.GameEntityToken] = entity;
        }

        #region Bindings zu ID

        /// <summary>
        /// Each lookup builds a token from the id and a fixed entity type. The `as` cast yields
        /// null when nothing is stored or the entity has another class.
        /// </summary>
        public HeroEntity GetHero(int heroId)
        {
            return GetGameEntity(new GameEntityToken(heroId, DataEntityTypeClient.DataEntityTypeType.HERO)) as HeroEntity;
        }

        public AreaEntity GetArea(int areaId)
        {
            return GetGameEntity(new GameEntityToken(areaId, DataEntityTypeClient.DataEntityTypeType.AREA)) as AreaEntity;
        }

        public EventsEntity GetEvent(int eventId)
        {
            return GetGameEntity(new GameEntityToken(eventId, DataEntityTypeClient.DataEntityTypeType.EVENTS)) as EventsEntity;
        }

        public PlayerEntity GetPlayer(int playerId)
        {
            return GetGameEntity(new GameEntityToken(playerId, DataEntityTypeClient.DataEntityTypeType.PLAYER)) as PlayerEntity;
        }

        public AllianceEntity GetAlliance(int allianceId)
        {
            return GetGameEntity(new GameEntityToken(allianceId, DataEntityTypeClient.DataEntityTypeType.ALLIANCE)) as AllianceEntity;
        }

        public FactionEntity GetFaction(int factionId)
        {
            return GetGameEntity(new GameEntityToken(factionId, DataEntityTypeClient.DataEntityTypeType.FACTION)) as FactionEntity;
        }

        #endregion

        public bool HasEntity(GameEntityToken token)
        {
            return GameEntities.ContainsKey(token);
        }

        public string GetOwnFactionName()
        {
            // The faction's entity id is read as a FactionEnum member name in lower case. An id
            // with no matching member turns into its number as text.
            int ownFactionId = OwnFaction.GameEntityToken.EntityId;
            return ((FactionEnum)ownFactionId).ToString().ToLower();
        }

        public AreaEntity GetAreaForKingdom(KingdomType kingdomType, PlayerEntity player = null)
        {
            // Defaults to the own player, which must then be set.
            if (player == null) { player = OwnPlayer; }

            if (player.AreaIds == null) { return null;}

            int kingdomId = (int)kingdomType;
            for (int i = 0; i < player.AreaIds.Count; i++)
            {
                AreaEntity area = GetArea(player.AreaIds[i]); ;
                // The kingdom's integer value is compared with the area's MapId. Areas that are
                // not loaded are skipped, and the first match wins.
                if (area != null && area.MapId == kingdomId)
                {
                    return area;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetAreaForKingdom, but only for the own player, and it falls back to the
        /// active area instead of returning null.
        /// </summary>
        public AreaEntity GetAreaForKingdomOrCurrent(KingdomType kingdomType)
        {
            PlayerEntity player = OwnPlayer;

            int kingdomId = (int)kingdomType;
            for (int i = 0; i < player.AreaIds.Count; i++)
            {
                AreaEntity area = GetArea(player.AreaIds[i]);
                if (area != null && area.MapId == kingdomId)
                {
                    return area;
                }
            }

            return OwnActiveArea;
        }

        /// <summary>
        /// One entry per loaded area in the player's AreaIds, so a kingdom is unlocked once the player
        /// has an area in it.
        /// </summary>
        public List<KingdomType> GetUnlockedKingdomTypes(PlayerEntity player = null)
        {
            // Defaults to the own player. Entries follow the order of AreaIds, and duplicates are
            // not removed.
            if (player == null) { player = OwnPlayer; }

            List<KingdomType> kingdoms = new List<KingdomType>();
            for (int i = 0; i < player.AreaIds.Count; i++)
            {
                AreaEntity area = GetArea(player.AreaIds[i]);
                if (area != null) { kingdoms.Add(area.KingdomType); }
            }

            return kingdoms;
        }

        public List<AreaEntity> GetPlayerAreas(PlayerEntity player = null)
        {
            if (player == null) { player = OwnPlayer; }
            // Returns an empty list when no player can be resolved or it has no AreaIds.
            if (player == null || player.AreaIds == null) { return new List<AreaEntity>(); }

            List<AreaEntity> areas = new List<AreaEntity>();
            for (int i = 0; i < player.AreaIds.Count; i++)
            {
                // Areas that are not loaded are added as null, so the list always has exactly one
                // entry per area id.
                areas.Add(GetArea(player.AreaIds[i]));
            }

            return areas;
        }

        public List<AreaEntity> GetPlayerAreas(int playerId)
        {
            // An unknown player id resolves to null, which leads to the own player's areas.
            return GetPlayerAreas(GetPlayer(playerId));
        }

        /// <summary>
        /// A kingdom is locked when none of the own player's loaded areas belongs to it.
        /// </summary>
        public bool IsKingdomLocked(KingdomType kingdomType)
        {
            List<KingdomType> kingdoms = GetUnlockedKingdomTypes(OwnPlayer);

            for (int i = 0; i < kingdoms.Count; i++)
            {
                if (kingdoms[i] == kingdomType) { return false; }
            }

            return true;
        }

        public void AddChangedProperty(int propertyId)
        {
            propertiesChangedByBuffs.Add(propertyId);
        }

        /// <summary>
        /// Sends each collected id once, in set order. Nothing is sent when no ids have been
        /// collected.
        /// </summary>
        public void Update(BuffablePropertyUpdatedSignal buffablePropertyUpdatedSignal)
        {
            if (propertiesChangedByBuffs.Count > 0)
            {
                foreach (int changedId in propertiesChangedByBuffs)
                {
                    buffablePropertyUpdatedSignal.Dispatch(changedId);
                }
                // The set is cleared only after the loop, since changing it during foreach would
                // throw. Ids added later go out on the next Update.
                propertiesChangedByBuffs.Clear();
            }
        }
    }
}

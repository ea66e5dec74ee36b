/*
 * Reads a player's resource stock, storage cap and hourly production from game entities by mapping
 * each ResourceType to a fixed item id. Area resources (food, wood, stone, iron and sulfur) live
 * on the area that GetAreaForKingdom returns for the given kingdom, while soft currency lives on
 * OwnPlayer. Stock and cap share that entity lookup, and GetPlayersLeftStorageCapacity subtracts
 * one from the other; RefillPackageVO uses the result to size a refill. Types with no mapping,
 * such as Premium or None, yield no entity or item id 0 and read as 0.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
	public static class ResourcesGameEntityModelExtensions
	{
        #region Constants

        /// <summary>
        /// Property items on the area whose default value and buffs make up hourly production.
        /// </summary>
        private const int AREA_FOOD_PRODUCTION_PROPERTYITEM_ID = 101100009;
        private const int AREA_WOOD_PRODUCTION_PROPERTYITEM_ID = 101100010;
        private const int AREA_STONE_PRODUCTION_PROPERTYITEM_ID = 101100011;
        private const int AREA_IRON_PRODUCTION_PROPERTYITEM_ID = 101100150;
        private const int AREA_SULFUR_PRODUCTION_PROPERTYITEM_ID = 101100151;

        /// <summary>
        /// Item ids holding the current stock of each resource.
        /// </summary>
        private const int PLAYER_COINS = 101100001;
        private const int AREA_FOOD_ITEM_ID = 101100002;
        private const int AREA_WOOD_ITEM_ID = 101100003;
        private const int AREA_STONE_ITEM_ID = 101100004;
        private const int AREA_IRON_ITEM_ID = 101100148;
        private const int AREA_SULFUR_ITEM_ID = 101100149;

        /// <summary>
        /// Item ids holding the storage cap of each resource.
        /// </summary>
        private const int AREA_STONE_MAX_STORAGE = 101100021;
        private const int PROPERTY_DATA_ID_PLAYER_COINS_MAX = 101100023;
        private const int AREA_WOOD_MAX_STORAGE = 101100040;
        private const int AREA_FOOD_MAX_STORAGE = 101100041;
        private const int AREA_IRON_MAX_STORAGE = 101100152;
        private const int AREA_SULFUR_MAX_STORAGE = 101100153;

        #endregion

        #region Public methods

	    public static int GetResourceProduction(this IGameEntityModelReader gameEntityModelReader, ResourceType resourceType)
	    {
	        // Stays 0 for soft currency, premium and None, since only five types are mapped below.
	        int propertyId = 0;

	        switch (resourceType)
	        {
	            case ResourceType.Food:
	                propertyId = AREA_FOOD_PRODUCTION_PROPERTYITEM_ID;
	                break;
	            case ResourceType.Stone:
                    propertyId = AREA_STONE_PRODUCTION_PROPERTYITEM_ID;
	                break;
	            case ResourceType.Wood:
                    propertyId = AREA_WOOD_PRODUCTION_PROPERTYITEM_ID;
	                break;
                case ResourceType.Iron:
                    propertyId = AREA_IRON_PRODUCTION_PROPERTYITEM_ID;
                    break;
                case ResourceType.Sulfur:
                    propertyId = AREA_SULFUR_PRODUCTION_PROPERTYITEM_ID;
                    break;
	        }


	        // Production is always read from OwnActiveArea, not from a kingdom's area. The item
	        // must be a BuffablePropertyItem, since the explicit cast throws InvalidCastException
	        // otherwise.
	        var propertyItem = (BuffablePropertyItem) gameEntityModelReader.OwnActiveArea.GetItem(propertyId);
	        var buffList = propertyItem.GetBuffs();
	        // The base rate is truncated toward zero before buffs are added.
	        int productionPerHour = (int) propertyItem.DefaultValue;

	        for (int i = 0; i < buffList.Count; i++)
	        {
	            IBuff buff = buffList[i];

	            // Only entries that are Buff or derive from it count; other IBuff kinds in the
	            // list are skipped. Each value is truncated on its own: base 100 with buffs 25.7
	            // and 10.2 gives 100 + 25 + 10 = 135, not 135.9.
	            if (buff is Buff)
	            {
	                productionPerHour += (int) buff.Value;
	            }
	        }

	        return productionPerHour;
	    }

        public static int GetPlayersResource(this IGameEntityModelReader gameEntityModelReader, ResourceType resourceType, KingdomType kingdomType)
        {
            var gameEntity = gameEntityModelReader.GetGameEntityFromResourceType(resourceType, kingdomType);
			var itemId = GetResourceItemIDFromResourceType(resourceType);

            // No entity (an unmapped type) or item id 0 means the resource is not tracked, and 0
            // is returned instead of reading the entity.
            if (gameEntity != null && itemId > 0)
            {
                return gameEntity.GetIntValue(itemId);
            }

            return 0;
		}

        public static int GetPlayersStorageCapacity(this IGameEntityModelReader gameEntityModelReader, ResourceType resourceType, KingdomType kingdomType)
        {
			var gameEntity = gameEntityModelReader.GetGameEntityFromResourceType(resourceType, kingdomType);
			var itemId = GetStorageItemIDFromResourceType(resourceType);

            // Same guard as GetPlayersResource, but it reads the cap item; unmapped types give 0.
            if (gameEntity != null && itemId > 0)
            {
                return gameEntity.GetIntValue(itemId);
            }

            return 0;
		}

        public static int GetPlayersLeftStorageCapacity(this IGameEntityModelReader gameEntityModelReader, ResourceType resourceType, KingdomType kingdomType)
        {
            var maxStorage = GetPlayersStorageCapacity(gameEntityModelReader, resourceType, kingdomType);
            var currentAmount = GetPlayersResource(gameEntityModelReader, resourceType, kingdomType);
            // Example: a cap of 5000 with 4200 stored gives 800. A stock above its cap gives a
            // negative result, which callers must clamp; RefillPackageVO does so with Mathf.Max.
            return maxStorage - currentAmount;
        }

        #endregion

        #region Private methods

        private static AGameEntity GetGameEntityFromResourceType(this IGameEntityModelReader gameEntityModelReader, ResourceType resourceType, KingdomType kingdomType)
        {
            AGameEntity gameEntity = null;

            // Soft currency is per player and the other mapped resources are per kingdom area; the
            // default case leaves null for types such as Premium.
            switch (resourceType)
            {
                case ResourceType.Food:
                case ResourceType.Wood:
                case ResourceType.Stone:
                case ResourceType.Iron:
                case ResourceType.Sulfur:
                    gameEntity = gameEntityModelReader.GetAreaForKingdom(kingdomType);
                    break;
                case ResourceType.SoftCurrency:
                    gameEntity = gameEntityModelReader.OwnPlayer;
                    break;
                default:
                    break;
            }

            return gameEntity;
		}

        private static int GetResourceItemIDFromResourceType(ResourceType resourceType)
        {
            // 0 means there is no item for this type; callers test itemId > 0 before reading.
            var itemId = 0;

            switch (resourceType)
            {
                case ResourceType.Food:
                    itemId = AREA_FOOD_ITEM_ID;
                    break;
                case ResourceType.Stone:
                    itemId = AREA_STONE_ITEM_ID;
                    break;
                case ResourceType.Wood:
                    itemId = AREA_WOOD_ITEM_ID;
                    break;
                case ResourceType.Iron:
                    itemId = AREA_IRON_ITEM_ID;
                    break;
                case ResourceType.Sulfur:
                    itemId = AREA_SULFUR_ITEM_ID;
                    break;
                case ResourceType.SoftCurrency:
                    itemId = PLAYER_COINS;
                    break;
            }
            return itemId;
        }

        private static int GetStorageItemIDFromResourceType(ResourceType resourceType)
        {
            // Mirrors GetResourceItemIDFromResourceType case by case but returns cap ids, so a
            // type added to one map also needs adding to the other and to
            // GetGameEntityFromResourceType.
            var itemId = 0;

            switch (resourceType)
            {
                case ResourceType.Food:
                    itemId = AREA_FOOD_MAX_STORAGE;
                    break;
                case ResourceType.Stone:
                    itemId = AREA_STONE_MAX_STORAGE;
                    break;
                case ResourceType.Wood:
                    itemId = AREA_WOOD_MAX_STORAGE;
                    break;
                case ResourceType.Iron:
                    itemId = AREA_IRON_MAX_STORAGE;
                    break;
                case ResourceType.Sulfur:
                    itemId = AREA_SULFUR_MAX_STORAGE;
                    break;
                case ResourceType.SoftCurrency:
                    itemId = PROPERTY_DATA_ID_PLAYER_COINS_MAX;
                    break;
            }

            return itemId;
        }

        #endregion
    }
}

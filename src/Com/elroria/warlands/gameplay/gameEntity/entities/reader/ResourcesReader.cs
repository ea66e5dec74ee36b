/*
 * Fills a ResourcesVO for an area or alliance. It maps each listed resource type to its amount
 * item id, or to its storage-limit item id for capacities, and copies that item's integer value
 * from the entity's inventory.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;

namespace com.elroria.warlands.gameplay.gameEntity.entities.reader
{
    /// <summary>
    /// Reads the resources an entity holds (and an area's storage capacities) from its inventory
    /// into a ResourcesVO. A resource the entity does not hold reads as 0.
    /// </summary>
    public class ResourcesReader
    {
        /// <summary>
        /// Only these seven types are read, in this order.
        /// </summary>
        private static readonly ResourceType[] ResourceTypes =
        {
            ResourceType.Wood, ResourceType.Stone, ResourceType.Food, ResourceType.SoftCurrency,
            ResourceType.Premium, ResourceType.Iron, ResourceType.Sulfur
        };

        public ResourcesVO ReadAreaResources(AreaEntity area)
        {
            return Read(area, false);
        }

        public ResourcesVO ReadAllianceResources(AllianceEntity alliance)
        {
            return Read(alliance, false);
        }

        public void ReadResourcesAndCapacity(AreaEntity area, out ResourcesVO resources, out ResourcesVO capacities)
        {
            resources = Read(area, false);
            // A second pass over the same area, reading the capacity item ids instead.
            capacities = Read(area, true);
        }

        private static ResourcesVO Read(AGameEntity entity, bool capacity)
        {
            var result = new ResourcesVO();
            foreach (ResourceType type in ResourceTypes)
            {
                int itemId = capacity ? type.GetResourceCapacityItemId() : type.GetResourceItemId();
                // A null entity gives an empty result; a type whose item id is 0 or less, or an
                // item the entity lacks, leaves that type unset.
                if (entity != null && itemId > 0 && entity.HasItem(itemId))
                {
                    result.Resources[type] = entity.GetIntValue(itemId);
                }
            }
            return result;
        }
    }
}

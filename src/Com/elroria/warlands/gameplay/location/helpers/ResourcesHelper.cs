/*
 * Maps resource types to their balancing item ids, capacity item ids and clicker level item ids,
 * and maps capacity ids back to resource item ids. Each lookup is a fixed switch. Unmapped input
 * yields a sentinel value instead of an exception.
 */
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class ResourcesHelper
    {
        /// <summary>
        /// Covers the seven listed types. Anything else, such as None, returns -1.
        /// </summary>
        public static int GetResourceItemId(this ResourceType res)
        {
            switch (res)
            {
                case ResourceType.Wood:
                    return 101100003;
                case ResourceType.Stone:
                    return 101100004;
                case ResourceType.SoftCurrency:
                    return 101100001;
                case ResourceType.Premium:
                    return 101100000;
                case ResourceType.Food:
                    return 101100002;
                case ResourceType.Iron:
                    return 101100148;
                case ResourceType.Sulfur:
                    return 101100149;
                default:
                    break;
            }

            return -1;
        }

        /// <summary>
        /// Premium has no capacity entry here, so it returns -1 like any other unmapped type.
        /// </summary>
        public static int GetResourceCapacityItemId(this ResourceType res)
        {
            switch (res)
            {
                case ResourceType.Wood:
                    return 101100040;
                case ResourceType.Stone:
                    return 101100021;
                case ResourceType.Food:
                    return 101100041;
                case ResourceType.SoftCurrency:
                    return 101100023;
                case ResourceType.Iron:
                    return 101100152;
                case ResourceType.Sulfur:
                    return 101100153;
                default:
                    break;
            }

            return -1;
        }

        /// <summary>
        /// Inverse of GetResourceCapacityItemId for its six entries. For example, the wood capacity
        /// id 101100040 gives the wood item id 101100003. Other values return -1.
        /// </summary>
        public static int GetResourceItemIdByCapacity(int res)
        {
            switch (res)
            {
                case 101100040: // WoodCapacityXml
                    return 101100003; // WoodXml
                case 101100021: // StoneCapacityXml
                    return 101100004; // StoneXml
                case 101100041: // FoodCapacityXml
                    return 101100002; // foodXml
                case 101100023: // SoftCapacityXml
                    return 101100001; // SoftXml
                case 101100152: // IronCapacityXml
                    return 101100148; // IronXml
                case 101100153: // SulfurCapacityXml
                    return 101100149; // SulfurXml
                default:
                    break;
            }

            return -1;
        }

        /// <summary>
        /// Covers six of the item ids from GetResourceItemId. The food id and any other value give
        /// None.
        /// </summary>
        private static ResourceType GetResourceTypeFromCostXml(int itemId)
        {
            switch (itemId)
            {
                case 101100000: // PremiumXml
                    return ResourceType.Premium;
                case 101100001: // SoftXml
                    return ResourceType.SoftCurrency;
                case 101100004: // StoneXml
                    return ResourceType.Stone;
                case 101100003: // WoodXml
                    return ResourceType.Wood;
                case 101100148: // IronXml
                    return ResourceType.Iron;
                case 101100149: // SulfurXml
                    return ResourceType.Sulfur;
                default:
                    break;
            }
            return ResourceType.None;
        }

        /// <summary>
        /// Only Wood and Stone have clicker level ids. Unlike the other lookups, the fallback here
        /// is 0, not -1.
        /// </summary>
        public static int GetClickerLevelItemId(this ResourceType res)
        {
            int clickerLevelItemId = 0;
            switch (res)
            {
                case ResourceType.Wood:
                    clickerLevelItemId = 109100000;
                    break;
                case ResourceType.Stone:
                    clickerLevelItemId = 109100001;
                    break;
                default:
                    break;
            }
            return clickerLevelItemId;
        }
    }
}

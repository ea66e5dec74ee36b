/*
 * Holds an amount per ResourceType in one dictionary and offers it three ways: a typed property
 * per resource, lookup by ResourceType, and lookup by a numeric item ID. The same seven item IDs
 * are mapped to types in GetResourceById, GetResourceTypeFromItemID and both XML constructors, so
 * a new resource must be added to every one of these switches. The parameter constructor fills all
 * seven keys. The XML constructors add keys only through the property setters, so the dictionary
 * holds just the costs that are listed and stays null when there are none.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.location.vos
{
    public class ResourcesVO
    {
        /// <summary>
        /// Created by the parameter constructor or lazily by SetResourceValueByType. It stays null
        /// for an instance built from XML with no matching costs, and Resources then returns null.
        /// </summary>
        private Dictionary<ResourceType, int> resources;
        public Dictionary<ResourceType, int> Resources => resources;
        /// <summary>
        /// Each getter reads through TryGetValue, which leaves value at 0 on a missing key, and the
        /// null-conditional skips the lookup when the dictionary was never created. A getter
        /// therefore yields 0 in both cases instead of throwing. Setters go through
        /// SetResourceValueByType.
        /// </summary>
        public int Wood
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Wood, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Wood, value);
            }
        }
        public int Stone
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Stone, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Stone, value);
            }
        }
        public int Food
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Food, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Food, value);
            }
        }
        public int SoftCurrency
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.SoftCurrency, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.SoftCurrency, value);
            }
        }
        /// <summary>
        /// HardCurrency reads and writes the ResourceType.Premium entry, matching the constructor's
        /// hardCurrency argument.
        /// </summary>
        public int HardCurrency
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Premium, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Premium, value);
            }
        }
        public int Iron
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Iron, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Iron, value);
            }
        }
        public int Sulfur
        {
            get
            {
                var value = 0;
                resources?.TryGetValue(ResourceType.Sulfur, out value);
                return value;
            }
            set
            {
                SetResourceValueByType(ResourceType.Sulfur, value);
            }
        }
        /// <summary>
        /// Creates the dictionary on the first write. The ContainsKey check is needed because Add
        /// throws on an existing key, while the indexer overwrites it.
        /// </summary>
        private void SetResourceValueByType(ResourceType type, int value)
        {
            if (resources == null)
            {
                resources = new commons.EnumDictionary<ResourceType, int>();
            }

            if (resources.ContainsKey(type))
            {
                resources[type] = value;
            }
            else
            {
                resources.Add(type, value);
            }
        }
        /// <summary>
        /// Returns -1, not 0, when the dictionary is null or has no entry for the type, so callers
        /// can tell a missing resource from a stored zero; the typed properties return 0 in both
        /// cases. Example: an instance built from costs that list only Wood returns -1 for Stone
        /// here, but 0 from the Stone property.
        /// </summary>
        public int GetResourceByType(ResourceType type)
        {
            if (resources != null)
            {
                var result = -1;
                if (resources.TryGetValue(type, out result))
                {
                    return result;
                }
            }

            return -1;
        }
        /// <summary>
        /// Unknown IDs return 0, while a known ID whose type has no entry returns -1 through
        /// GetResourceByType.
        /// </summary>
        public int GetResourceById(int id)
        {
            switch (id)
            {
                case 101100001:
                    return GetResourceByType(ResourceType.SoftCurrency);
                case 101100002:
                    return GetResourceByType(ResourceType.Food);
                case 101100000:
                    return GetResourceByType(ResourceType.Premium);
                case 101100003:
                    return GetResourceByType(ResourceType.Wood);
                case 101100004:
                    return GetResourceByType(ResourceType.Stone);
                case 101100148:
                    return GetResourceByType(ResourceType.Iron);
                case 101100149:
                    return GetResourceByType(ResourceType.Sulfur);
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Static form of the same ID mapping; any ID outside the seven listed yields
        /// ResourceType.None.
        /// </summary>
        public static ResourceType GetResourceTypeFromItemID(int itemID)
        {
            switch (itemID)
            {
                case 101100002:
                    return ResourceType.Food;
                case 101100004:
                    return ResourceType.Stone;
                case 101100003:
                    return ResourceType.Wood;
                case 101100148:
                    return ResourceType.Iron;
                case 101100149:
                    return ResourceType.Sulfur;
                case 101100001:
                    return ResourceType.SoftCurrency;
                case 101100000:
                    return ResourceType.Premium;
            }

            return ResourceType.None;
        }

        /// <summary>
        /// All seven keys are always added, so on an instance made here every lookup finds an entry
        /// and GetResourceByType never returns -1 for these types.
        /// </summary>
        public ResourcesVO(int wood = 0, int stone = 0, int food = 0, int softCurrency = 0, int hardCurrency = 0, int iron = 0, int sulfur = 0)
        {
            resources = new commons.EnumDictionary<ResourceType, int>();
            resources.Add(ResourceType.Wood, wood);
            resources.Add(ResourceType.Stone, stone);
            resources.Add(ResourceType.Food, food);
            resources.Add(ResourceType.SoftCurrency, softCurrency);
            resources.Add(ResourceType.Premium, hardCurrency);
            resources.Add(ResourceType.Iron, iron);
            resources.Add(ResourceType.Sulfur, sulfur);
        }
        /// <summary>
        /// Each cost whose PropertyID matches a known ID is written through its property setter,
        /// and other IDs are skipped. If an ID appears twice, the later amount overwrites the
        /// earlier one. With an empty Costs list the dictionary is never created.
        /// </summary>
        public ResourcesVO(BuildingItemXmlNodeVo xmlNode)
        {
            foreach (var cost in xmlNode.Costs)
            {
                switch (cost.PropertyID)
                {
                    case 101100001:
                        SoftCurrency = cost.Amount;
                        break;
                    case 101100002:
                        Food = cost.Amount;
                        break;
                    case 101100000:
                        HardCurrency = cost.Amount;
                        break;
                    case 101100003:
                        Wood = cost.Amount;
                        break;
                    case 101100004:
                        Stone = cost.Amount;
                        break;
                    case 101100148:
                        Iron = cost.Amount;
                        break;
                    case 101100149:
                        Sulfur = cost.Amount;
                        break;
                }
            }
        }
        /// <summary>
        /// Same mapping as the building constructor, applied to expansion costs.
        /// </summary>
        public ResourcesVO(ExpansionItemXmlNodeVo xmlNode)
        {
            foreach (var cost in xmlNode.Costs)
            {
                switch (cost.PropertyID)
                {
                    case 101100001:
                        SoftCurrency = cost.Amount;
                        break;
                    case 101100002:
                        Food = cost.Amount;
                        break;
                    case 101100000:
                        HardCurrency = cost.Amount;
                        break;
                    case 101100003:
                        Wood = cost.Amount;
                        break;
                    case 101100004:
                        Stone = cost.Amount;
                        break;
                    case 101100148:
                        Iron = cost.Amount;
                        break;
                    case 101100149:
                        Sulfur = cost.Amount;
                        break;
                }
            }
        }
    }
}

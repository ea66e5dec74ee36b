/*
 * Turns a lowercase resource name into a ResourceType; "coins" maps to SoftCurrency.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    public class ResourceTypeHelper
    {
        static Dictionary<string, int> pl;

        #region Public methods
        public static ResourceType ResourceTypeFromString(string name)
        {
            switch (name)
            {
                case "wood":
                    return ResourceType.Wood;
                case "stone":
                    return ResourceType.Stone;
                case "coins":
                    return ResourceType.SoftCurrency;
                case "food":
                    return ResourceType.Food;
                case "iron":
                    return ResourceType.Iron;
                case "sulfur":
                    return ResourceType.Sulfur;
            }
            // Any other string, including a different casing such as "Wood" or null, returns None,
            // because string switches compare exactly.
            return ResourceType.None;
        }
        #endregion
    }
}

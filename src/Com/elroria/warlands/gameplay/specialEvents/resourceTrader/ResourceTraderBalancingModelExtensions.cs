/*
 * Balancing lookups for the resource trader: the event packages of type resourceTrader and the
 * price factors for wood, stone and food. RefillPackageVO's factory reads the factors through
 * TryGetResourceFactor.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    using balancing.model;
    using System.Collections.Generic;
    using model;
    using location.enums;

    public static class ResourceTraderBalancingModelExtensions
    {
        #region Constants

        private const string TYPE_VALUE = "resourceTrader";

        private const int RESOURCE_WOOD_FACTOR_ID = 101100137;
        private const int RESOURCE_STONE_FACTOR_ID = 101100138;
        private const int RESOURCE_FOOD_FACTOR_ID = 101100139;

        #endregion

        #region Public methods

        public static List<EventPackageXmlNodeVO> GetResourceTraderEventPackages(this BalancingXmlModel balancingXmlModel, int playerLevel = 0)
        {
            // playerLevel defaults to 0 when callers omit it and is passed on to GetEventPackages
            // unchanged.
            return balancingXmlModel.GetEventPackages(TYPE_VALUE, playerLevel);
        }

        public static bool TryGetResourceFactor(this BalancingXmlModel balancingXmlModel, ResourceType resourceType, out double factor)
        {
            switch (resourceType)
            {
                case ResourceType.Wood:
                    // Each factor is the DefaultValue of a balancing property item with a fixed
                    // id.
                    factor = balancingXmlModel.GetPropertyItemVOById(RESOURCE_WOOD_FACTOR_ID).DefaultValue;
					break;
                case ResourceType.Stone:
                    factor = balancingXmlModel.GetPropertyItemVOById(RESOURCE_STONE_FACTOR_ID).DefaultValue;
					break;
                case ResourceType.Food:
                    factor = balancingXmlModel.GetPropertyItemVOById(RESOURCE_FOOD_FACTOR_ID).DefaultValue;
					break;
                default:
                    // Other types report false with factor 0, so they never enter a refill price.
                    factor = 0;
                    return false;
			}
            return true;
		}

        #endregion
    }
}

/*
 * Refill offer for one kingdom: how much wood, stone and food still fits in storage, plus
 * per-resource price factors from balancing. The constructor is private, so the factory is the
 * only way to build one; Cost then prices the amounts on demand.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    public class RefillPackageVO : IScreenPropertiesVO
    {
        #region Private fields

        private Dictionary<ResourceType, int> resources;
        /// <summary>
        /// Resources without an entry here add nothing to Cost.
        /// </summary>
        private Dictionary<ResourceType, double> factors;

        #endregion

        #region Constructor

        private RefillPackageVO()
        {
        }

        #endregion

        #region Public properties

        public KingdomType KingdomType { get; set; }

        public int Cost
        {
            get
            {
                double cost = 0d;
                foreach (var pair in this.resources)
                {
                    double factor;
                    if (this.factors.TryGetValue(pair.Key, out factor))
                    {
                        // Example: 500 wood at 0.1, 300 stone at 0.25 and 10 food at 0.33 give 50
                        // + 75 + 3.3 = 128.3.
                        cost += pair.Value * factor;
                    }
                }
                // Rounded up, so 128.3 becomes 129 and any non-zero fraction costs one more.
                return (int)System.Math.Ceiling(cost);
            }
        }

        #endregion

        #region Public methods

        public int GetAmount(ResourceType resourceType)
        {
            int value;
            // Types not in the dictionary leave value at its default, so the result is 0.
            this.resources.TryGetValue(resourceType, out value);
            return value;
        }

        #endregion

        #region Factory methods

        public static RefillPackageVO CreateRefillpackageVO(BalancingXmlModel balancingXmlModel, IGameEntityModelReader gameEntityModel, KingdomType kingdomType)
        {
            // A factor that balancing does not provide is simply not added.
            var factors = new Dictionary<ResourceType, double>();
            double buffer;

            if (balancingXmlModel.TryGetResourceFactor(ResourceType.Wood, out buffer))
            {
                factors.Add(ResourceType.Wood, buffer);
            }

            if (balancingXmlModel.TryGetResourceFactor(ResourceType.Stone, out buffer))
            {
                factors.Add(ResourceType.Stone, buffer);
            }

            if (balancingXmlModel.TryGetResourceFactor(ResourceType.Food, out buffer))
            {
                factors.Add(ResourceType.Food, buffer);
            }

            // Negative free space, when a stock is above its cap, is clamped to 0; for example, a
            // cap of 1000 with 1200 stored gives 0, not -200.
            var refillPackageVO = new RefillPackageVO() {
                resources = new Dictionary<ResourceType, int>() {
                {ResourceType.Wood, UnityEngine.Mathf.Max(0, gameEntityModel.GetPlayersLeftStorageCapacity(ResourceType.Wood, kingdomType))},
                {ResourceType.Stone, UnityEngine.Mathf.Max(0, gameEntityModel.GetPlayersLeftStorageCapacity(ResourceType.Stone, kingdomType))},
                {ResourceType.Food, UnityEngine.Mathf.Max(0, gameEntityModel.GetPlayersLeftStorageCapacity(ResourceType.Food, kingdomType))}
                },
                factors = factors,
                KingdomType = kingdomType
            };
            return refillPackageVO;
		}

        #endregion
    }
}

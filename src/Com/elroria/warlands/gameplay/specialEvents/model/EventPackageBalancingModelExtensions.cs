using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;

namespace com.elroria.warlands.gameplay.specialEvents.model
{
    /// <summary>
    /// Balancing lookups of the packages that special events sell.
    /// </summary>
    public static class EventPackageBalancingModelExtensions
    {
        /// <summary>
        /// The packages of the reward type, by sort order. A player level above 0 keeps only the
        /// packages whose level range holds it (a maximum level of 0 sets no upper bound).
        /// </summary>
        public static List<EventPackageXmlNodeVO> GetEventPackages(this BalancingXmlModel balancingXmlModel, string rewardType, int playerLevel = 0)
        {
            var packages = new List<EventPackageXmlNodeVO>();

            foreach (EventPackageXmlNodeVO package in balancingXmlModel.GetItemVOs<EventPackageXmlNodeVO>())
            {
                if (package.RewardType != rewardType)
                {
                    continue;
                }

                if (playerLevel > 0 && (playerLevel < package.MinPlayerLevel
                                        || (package.MaxPlayerLevel > 0 && playerLevel > package.MaxPlayerLevel)))
                {
                    continue;
                }

                packages.Add(package);
            }

            packages.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
            return packages;
        }
    }
}

using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;

namespace com.elroria.warlands.gameplay.alliance.helper
{
    /// <summary>
    /// Alliance limits read from the balancing data.
    /// </summary>
    public static class AllianceBalancingHelper
    {
        /// <summary>
        /// Name of the balancing property that holds the member limit of an alliance.
        /// </summary>
        public const string MaximumMembersPropertyName = "Item_AllianceMaxMembers";

        /// <summary>
        /// The default value of the member limit property; 0 while the balancing data has no such
        /// property.
        /// </summary>
        public static int GetMaximumMembers(BalancingXmlModel balancingXmlModel)
        {
            foreach (PropertyItemXmlNodeVO property in balancingXmlModel.GetItemVOs<PropertyItemXmlNodeVO>())
            {
                if (property.Name == MaximumMembersPropertyName)
                {
                    return (int)property.DefaultValue;
                }
            }
            return 0;
        }
    }
}

using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.kingdoms.tools
{
    /// <summary>
    /// The index of a kingdom's entry in KingdomsConfiguration.Kingdoms, which holds one entry per
    /// kingdom in the order of the KingdomType values.
    /// </summary>
    public static class KingdomTypeIndexConverter
    {
        public static int ToKingdomConfigurationIndex(KingdomType kingdomType)
        {
            return (int)kingdomType;
        }
    }
}

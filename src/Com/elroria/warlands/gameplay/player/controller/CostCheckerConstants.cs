/*
 * String keys for the not-enough-resources texts. They cover the needed-resources description for
 * a player and for an alliance, the resource merchant button and its unavailable note, and a
 * not-enough title and description. Lookups depend on the exact spelling.
 */
namespace com.elroria.warlands.gameplay.player.controller {
    public static class CostCheckerConstants {
        public const string ResourcesNeededDescription = "resources_notEnoughResources_resourcesNeeded_desc";
        public const string ResourcesNeededInAllianceDescription = "alliance_allianceResources_notEnoughResources_desc";
        public const string ResourceMerchantButton = "resources_notEnoughResources_resourceMerchant_button";
        public const string ResourceMerchantUnavailableDescription = "resources_resourceMerchant_unavailable_desc";
        public const string NotEnoughTitle = "resources_notEnoughResources_notEnough_title";
        public const string NotEnoughDescription = "resources_notEnoughResources_notEnough_desc";
    }
}

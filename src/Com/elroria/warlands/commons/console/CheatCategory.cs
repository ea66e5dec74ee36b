/*
 * Categories for grouping console cheats, with Uncategorized as the zero default and later members
 * numbered in declaration order.
 */
namespace com.elroria.warlands.commons.console
{
    public enum CheatCategory
    {
        Uncategorized,
        Player,
        FearAndHonor,
        ResourcesAndCurrency,
        HeroesAndSoldiers,
        Quests,
        Facebook,
        Preferences,
        ShopAndPayments,
        AreaAndBuildings,
        BattlesAndMilitary,
        EventsAndOffers,
        Outpost,
    }
}

/*
 * World map ring menu buttons with explicit values 0 to 20, so each keeps its number if members
 * are reordered. They cover info, movement, attacks, castle visits, relocation, bookmarks,
 * espionage, hero actions, support, trading and outposts.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public enum WorldMapRingMenuButtonType

    {

        TileInfo = 0,


        PlayerInfo = 1,


        Move = 2,


        Attack = 3,


        BattleOverview = 4,


        HeroOverview = 5,


        GoToCastle = 6,


        VistCastle = 7,


        Relocate = 8,


        Bookmark = 9,


        Espionage = 10,


        ResourceHelp = 11,


        Ping = 12,


        SelectHero = 13,


        SendHeroBackToCastle = 14,


        HeroInfo = 15,


        AssignUnits = 16,


        Support = 17,

        AllianceTrading = 18,

        OccupyOutpost = 19,

        OutpostNoAlliance = 20

    }

}

/*
 * Log message categories, one per area, numbered from 0 in declaration order. Areas include
 * networking, file loading, UI, world map, localization, audio, assets, balancing, battles,
 * quests, the shop, events, kingdoms and outposts. Values are positional, so appending at the end
 * keeps existing numbers, while inserting elsewhere renumbers every later category.
 */
using System.Security.Cryptography;



using com.elroria.warlands.utils;



namespace com.elroria.warlands.ggLog

{
    public enum LogMessageType

    {

        Network,

        FileLoading,

        UserInterface,

        Worldmap,

        Location,

        Localization,

        Audio,

        Assets,

        Tune,


        StrangeIOC,

        Preferences,

        Tutorial,

        NativeFunctionality,

        Balancing,

        Device,

        Battle,

        Quest,

        Messages,

        Initialization,

        Feature_Military,

        Tracking,

        Nanigans,

        Maintenance,

        Shop,

        LockSystem,

        SpecialEvents,

        PrivateOffer,

        WorldAssignment,

        Kingdom,

        GameEntity,

        Feature_HeroOverview,

        SceneLoading,

        Social,

        HeroCave,

        Vip,

        TimeMissions,

        MinuteSkips,

        Outposts

    }

}

/*
 * Enumerates the sound clips the game can refer to, from ambience and building sounds to clicks,
 * fights, heroes and quests. No member has an explicit value, so each is numbered from zero in
 * declaration order. Inserting or reordering a member therefore shifts the number of every later
 * member, which matters wherever these values are stored or compared as integers.
 */
namespace com.elroria.warlands.audio.enums
{
    public enum AudioClipType
    {
        /// <summary>
        /// None takes value zero, the default for an unset field of this type.
        /// </summary>
        None,
        AmbienceIceKingdom,
        AmbienceSwampKingdom,
        GenericBackground,
        AmbienceGreenKingdom,
        BuildingBarracks,
        BuildingEventCampArmorer,
        BuildingFactionBuildingBear,
        BuildingFactionBuildingDragon,
        BuildingFactionBuildingLion,
        BuildingHeroesHall,
        BuildingKeep,
        BuildingManufactory,
        BuildingPlacement,
        BuildingResourceTrader,
        BuildingScaffoldingStart,
        BuildingSmithy,
        BuildingTaxCollection,
        BuildingWorkshop,
        CancelAction,
        ChangeMaps,
        ChatMessageSent,
        CookieClickerStone,
        CookieClickerWood,
        EventCampPointsEvent,
        FightDefeat,
        FightWin,
        GenericClick,
        GenericGreyedOutButton,
        GenericScrollAndSlide,
        HeroFightAxeman,
        HeroFightKnight,
        HeroFightLady,
        HeroLevelUp,
        HeroSelectAxeman,
        HeroSelectKnight,
        HeroSelectLady,
        HeroStartMovementAll,
        OpenRingmenu,
        ProduceBooster,
        QuestComplete,
        Recruitment
    }
}

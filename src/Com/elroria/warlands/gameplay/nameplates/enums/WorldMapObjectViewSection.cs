/*
 * Sections of a world map object view. They cover hero and player details, castle stats, battle
 * details, a shield countdown and outpost details, numbered 0 to 15 in order.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum WorldMapObjectViewSection

    {

        HeroName,

        PlayerName,

        HonorAmount,

        AllianceName,

        HeroesCount,

        BattlesCount,

        HeroStats,

        CastleStats,


        BattleVs,

        BattleStats,

        BattleCountdown,

        ShieldCountDown,


        OutpostStats,

        OutpostName,

        OutpostDefenseStats,

        OutpostBattleCountdown

    }

}

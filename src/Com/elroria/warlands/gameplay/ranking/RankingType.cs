/*
 * Ranking kinds; None is last, at value 5, so it is not the zero default.
 */
namespace com.elroria.warlands.gameplay.ranking

{

    public enum RankingType

    {

        Players,

        Alliances,

        PointsEvent,

        PointsEventAlliance,

        Fear,

        None

    }


}

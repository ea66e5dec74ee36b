/*
 * Prime day kinds. None is at 0, followed by five groups in declaration order, each with Basic,
 * Super and Flash variants, which gives values 1 to 15.
 */
namespace com.elroria.warlands.gameplay.primeDay.enums

{

    public enum PrimeDayType

    {

        None,

        LOHMmixGroup1Basic,

        LOHMmixGroup1Super,

        LOHMmixGroup1Flash,

        LOHMreputation1Basic,

        LOHMreputation1Super,

        LOHMreputation1Flash,

        LOHMheroXP1Basic,

        LOHMheroXP1Super,

        LOHMheroXP1Flash,

        LOHMfear1Basic,

        LOHMfear1Super,

        LOHMfear1Flash,

        LOHMvip1Basic,

        LOHMvip1Super,

        LOHMvip1Flash

    }

}

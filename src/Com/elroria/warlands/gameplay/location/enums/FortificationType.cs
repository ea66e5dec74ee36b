/*
 * Fortification kinds, with None as the zero default and the rest numbered 1 to 4 in declaration
 * order.
 */
namespace com.elroria.warlands.gameplay.location.enums

{

    public enum FortificationType

    {

        None,

        Wall,

        Moat,

        Gate,

        Tower


    }

}

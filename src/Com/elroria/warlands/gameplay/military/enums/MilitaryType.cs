/*
 * Military unit categories, with None as the zero default.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum MilitaryType

    {

        None,

        Soldier,

        Tool

    }

}

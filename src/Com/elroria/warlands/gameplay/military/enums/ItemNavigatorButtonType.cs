/*
 * Two navigator buttons: Previous at 0 and Next at 1.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum ItemNavigatorButtonType

    {

        Previous,

        Next

    }

}

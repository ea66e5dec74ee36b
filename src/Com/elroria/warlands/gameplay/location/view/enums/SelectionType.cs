/*
 * Two selection outcomes: Approved as the zero default, then Declined.
 */
namespace com.elroria.warlands.gameplay.location.view.enums

{


    public enum SelectionType

    {

        Approved,

        Declined

    }

}

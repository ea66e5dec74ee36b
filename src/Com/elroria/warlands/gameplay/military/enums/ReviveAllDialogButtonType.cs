/*
 * Button choices for the revive-all dialog: Ok at 0 and Cancel at 1.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum ReviveAllDialogButtonType

    {

        Ok,

        Cancel

    }

}

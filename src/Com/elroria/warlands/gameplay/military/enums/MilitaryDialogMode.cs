/*
 * Dialog modes, with Default as the zero value and battle preparation second.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum MilitaryDialogMode

    {

        Default,

        BattlePreperation

    }

}

/*
 * Building-requirement text variants for the upgrade info dialog.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum UpgradeInfoDialogTextType

    {

        ArmoryRequired,

        SmithyRequired

    }

}

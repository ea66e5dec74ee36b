/*
 * Upgrade dialog buttons: a normal upgrade at 0 and an instant upgrade at 1.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum UpgradeInfoDialogButtonType

    {

        Upgrade,

        InstantUpgrade

    }

}

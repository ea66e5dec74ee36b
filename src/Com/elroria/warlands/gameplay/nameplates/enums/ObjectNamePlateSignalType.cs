/*
 * Nameplate signal actions: add, update or remove.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjectNamePlateSignalType

    {

        Add,

        Update,

        Remove

    }

}

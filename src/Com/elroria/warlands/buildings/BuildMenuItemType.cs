/*
 * Kinds of build menu entries, implicitly numbered zero to two.
 */
namespace com.elroria.warlands.buildings
{
    public enum BuildMenuItemType
    {
        Building,
        Expansion,
        Fortification,
    }
}

/*
 * Build menu categories, numbered implicitly from zero in declaration order.
 */
namespace com.elroria.warlands.buildings
{
    public enum BuildMenuCategory
    {
        Production,
        Civil,
        Military,
        Decoration,
        Expansion,
    }
}

/*
 * Build menu lock reasons; None, value zero, is the default.
 */
namespace com.elroria.warlands.buildings
{
    public enum BuildMenuLockReason
    {
        None,
        NotRequiredLevel,
        MaximumAmountReached
    }
}

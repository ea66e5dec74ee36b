/*
 * Tax collection states with explicit values 0 to 3, and None as the default.
 */
namespace com.elroria.warlands.gameplay.taxCollection

{

    public enum TaxCollectionState : int

    {

        None = 0,

        Collecting = 1,

        Full = 2,

        Blocked = 3

    }

}

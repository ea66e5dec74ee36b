/*
 * Shop sort keys; HardCurrency is the only member, with value 0.
 */
namespace com.elroria.warlands.gameplay.paymentShop

{

    public enum SortProperty

    {

        HardCurrency

    }

}

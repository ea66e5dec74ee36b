/*
 * Immutable id and amount pair for one package extra. SetStats shows the amount and picks an icon
 * from the id.
 */
namespace com.elroria.warlands.gameplay.paymentShop
{
    public struct CustomVO
    {
        readonly string id;
        readonly int amount;

        public CustomVO(string id, int amount)
        {
            this.id = id;
            this.amount = amount;
        }

        public string ID
        {
            get
            {
                return id;
            }
        }

        public int Amount
        {
            get
            {
                return amount;
            }
        }
    }
}

/*
 * Immutable pair of a price and a currency, both strings fixed by the constructor. Note that the
 * constructor takes currency first and price second.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public struct AdditionalVO
    {
        readonly string price;
        readonly string currency;

        public AdditionalVO(string currency, string price)
        {
            this.currency = currency;
            this.price = price;
        }

        public string Price
        {
            get
            {
                return price;
            }
        }

        public string Currency
        {
            get
            {
                return currency;
            }
        }
    }

}

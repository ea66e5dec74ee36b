/*
 * Orders packages for the shop list. With SortProperty.HardCurrency it sorts in ascending
 * HardCurrency, so 100 comes before 500. Any other property treats all packages as equal.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class PaymentPackageVOComparer : IComparer<PaymentPackageVO>
    {
        private readonly SortProperty sortProperty;

        public PaymentPackageVOComparer(SortProperty sortProperty)
        {
            this.sortProperty = sortProperty;
        }

        public int Compare(PaymentPackageVO x, PaymentPackageVO y)
        {
            switch (sortProperty)
            {
                case SortProperty.HardCurrency:
                    return x.HardCurrency - y.HardCurrency;
            }
            return 0;
        }
    }
}

/*
 * Adds old and new price labels to the shared shop row. For prime-time rows the view writes the
 * package's original hard-currency amount to OldPriceText and its current hard-currency amount to
 * NewPriceText.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public abstract class APrimeTimeShopItemComponent : AShopItemComponent
    {
        [SerializeField]
        Text oldPriceText;

        [SerializeField]
        Text newPriceText;

        public string OldPriceText
        {
            get
            {
                return oldPriceText.text;
            }
            set
            {
                oldPriceText.text = value;
            }
        }

        public string NewPriceText
        {
            get
            {
                return newPriceText.text;
            }
            set
            {
                newPriceText.text = value;
            }
        }
    }
}

/*
 * One stat slot inside a shop row: an amount label and an icon image. SetStats writes the
 * formatted amount and replaces the icon's sprite. Note that the Icon setter swaps the Image
 * reference itself, not its sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class PackageInfoItemComponent : MonoBehaviour 
    {
        [SerializeField]
        Text amount;

        [SerializeField]
        Image icon;


        public string Amount
        {
            get
            {
                return amount.text;
            }
            set
            {
                amount.text = value;
            }
        }

        public Image Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
            }
        }
    }
}

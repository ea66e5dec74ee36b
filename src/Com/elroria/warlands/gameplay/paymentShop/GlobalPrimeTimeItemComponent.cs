/*
 * Prime-time shop row with nothing beyond the inherited old and new price labels.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class GlobalPrimeTimeItemComponent : APrimeTimeShopItemComponent 
    {
    }
}

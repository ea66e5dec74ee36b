/*
 * Payment package that also carries the customs shown as stat slots on its shop row.
 */
using System.Collections.Generic;
using Core.Payment;
using UnityEngine;

namespace com.elroria.warlands.gameplay.paymentShop
{
    public class PaymentPackageVO : GamePaymentPackage
    {
        public List<CustomVO> Customs { get; set; }
    }
}

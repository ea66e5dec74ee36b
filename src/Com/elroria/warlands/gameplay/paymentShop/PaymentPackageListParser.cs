using System;
using System.Collections;
using System.Collections.Generic;
using Core.Payment;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// The game's reader of the payment package list (PPL): a JSON array with one object per
    /// package, e.g. {"productIdentifier": "gems_1", "hardCurrency": 100, "hardCurrencyOriginal":
    /// 100, "bonusInPercent": 0, "packagePosition": 1, "customs": {"wood": 500}}; the customs are the
    /// resources the package holds besides its gems. A missing number reads as 0.
    /// </summary>
    public class PaymentPackageListParser : IPplParser
    {
        public IGamePaymentPackage[] Parse(string json)
        {
            var packages = JSON.JsonDecode(json) as ArrayList;
            return Parse(packages != null ? packages.ToArray() : new object[0]);
        }

        public IGamePaymentPackage[] Parse(object[] objects)
        {
            var packages = new IGamePaymentPackage[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                var package = (Hashtable)objects[i];
                var customs = new List<CustomVO>();
                var customTable = package["customs"] as Hashtable;
                if (customTable != null)
                {
                    foreach (DictionaryEntry custom in customTable)
                    {
                        customs.Add(new CustomVO((string)custom.Key, Convert.ToInt32(custom.Value)));
                    }
                }
                string productIdentifier = (string)package["productIdentifier"];
                packages[i] = new PaymentPackageVO
                {
                    ProductIdentifier = productIdentifier,
                    ProductIdentifierOriginal = productIdentifier,
                    HardCurrency = Number(package, "hardCurrency"),
                    HardCurrencyOriginal = Number(package, "hardCurrencyOriginal"),
                    BonusInPercent = Number(package, "bonusInPercent"),
                    PackagePosition = Number(package, "packagePosition"),
                    Customs = customs
                };
            }
            return packages;
        }

        private static int Number(Hashtable package, string key)
        {
            return package.ContainsKey(key) ? Convert.ToInt32(package[key]) : 0;
        }
    }
}

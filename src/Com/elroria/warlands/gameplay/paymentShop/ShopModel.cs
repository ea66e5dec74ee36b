using System.Collections;
using System.Collections.Generic;
using Core.Payment;

namespace com.elroria.warlands.gameplay.paymentShop
{
    /// <summary>
    /// The payment packages that the store has product infos for, in the order received; a
    /// package is found by its product identifier (null when there is none).
    /// </summary>
    public class ShopModel : IEnumerable<IGamePaymentPackage>
    {
        private readonly List<IGamePaymentPackage> packages = new List<IGamePaymentPackage>();

        public IGamePaymentPackage this[string productIdentifier]
        {
            get { return packages.Find(package => package.ProductIdentifier == productIdentifier); }
        }

        public void SetPackages(IEnumerable<IGamePaymentPackage> newPackages)
        {
            packages.Clear();
            foreach (IGamePaymentPackage package in newPackages)
            {
                if (package != null)
                {
                    packages.Add(package);
                }
            }
        }

        public IEnumerator<IGamePaymentPackage> GetEnumerator()
        {
            return packages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

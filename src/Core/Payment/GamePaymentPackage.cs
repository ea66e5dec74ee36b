namespace Core.Payment
{
    /// <summary>
    /// A package of the game's payment package list: its store product and shop data, where it
    /// is listed, the hard currency it gives (HardCurrency with a running offer applied,
    /// HardCurrencyOriginal without) and its bonus in percent.
    /// </summary>
    public class GamePaymentPackage : IGamePaymentPackage
    {
        public string ProductIdentifier { get; set; }

        public IShopData ShopData { get; set; }

        public string ProductIdentifierOriginal { get; set; }

        public IShopData ShopDataOriginal { get; set; }

        public int PackagePosition { get; set; }

        public int HardCurrency { get; set; }

        public int HardCurrencyOriginal { get; set; }

        public int BonusInPercent { get; set; }
    }
}

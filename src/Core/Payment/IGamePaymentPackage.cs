/*
 * Adds an original identifier, original shop data and a settable position to a payment package.
 */
namespace Core.Payment
{
    public interface IGamePaymentPackage : IPaymentPackage
    {
        string ProductIdentifierOriginal { get; }
        IShopData ShopDataOriginal { get; set; }
        int PackagePosition { get; set; }
    }
}

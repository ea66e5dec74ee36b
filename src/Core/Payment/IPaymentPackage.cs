/*
 * Pairs a read-only product identifier with shop data that can be replaced.
 */
namespace Core.Payment
{
    public interface IPaymentPackage
    {
        string ProductIdentifier { get; }
        IShopData ShopData { get; set; }
    }
}

/*
 * Builds game payment packages either from a JSON string or from already-parsed objects.
 */
namespace Core.Payment
{
    public interface IPplParser
    {
        IGamePaymentPackage[] Parse(string json);
        IGamePaymentPackage[] Parse(object[] objects);
    }
}

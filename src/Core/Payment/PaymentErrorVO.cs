namespace Core.Payment
{
    /// <summary>
    /// Why a store request (product infos or a purchase) failed, as the store reported it.
    /// </summary>
    public class PaymentErrorVO
    {
        public PaymentErrorVO(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}

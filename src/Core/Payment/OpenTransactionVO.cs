namespace Core.Payment
{
    /// <summary>
    /// A store transaction that the server lists as open (bought, not yet finished).
    /// </summary>
    public class OpenTransactionVO
    {
        public OpenTransactionVO(string transactionId)
        {
            TransactionId = transactionId;
        }

        public string TransactionId { get; private set; }
    }
}

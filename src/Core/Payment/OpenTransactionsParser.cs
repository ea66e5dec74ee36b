using System.Collections.Generic;

namespace Core.Payment
{
    /// <summary>
    /// Turns the open transaction list (one transaction id per entry, as the server's OTL reply
    /// and the local store give it) into the VOs the payment service closes.
    /// </summary>
    public static class OpenTransactionsParser
    {
        public static OpenTransactionVO[] Parse(List<string> transactions)
        {
            var result = new OpenTransactionVO[transactions == null ? 0 : transactions.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new OpenTransactionVO(transactions[i]);
            }
            return result;
        }
    }
}

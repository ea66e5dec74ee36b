using Newtonsoft.Json;

namespace Core.Payment
{
    /// <summary>
    /// A purchase of the local (in-editor) store, as its receipt holds it in JSON: the store's
    /// error (code 0 when the purchase went through).
    /// </summary>
    public class LocalShopTransaction
    {
        public class TransactionError
        {
            public int Code { get; set; }
            public string Description { get; set; }
        }

        public TransactionError Error { get; set; }

        public static LocalShopTransaction FromJSONString(string json)
        {
            return JsonConvert.DeserializeObject<LocalShopTransaction>(json);
        }
    }
}

using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json.conditions
{
    /// <summary>
    /// Values are compared against the player's int values in the condition checker.
    /// </summary>
    public class PrivateOfferConditionParamsVO
    {
        public PrivateOfferConditionParamsVO()
        { }

        /// <summary>
        /// Should the value be included or excluded (use just for min and max to include that exact value)
        /// </summary>
        [JsonProperty("inclusive")]
        public bool Inclusive { get; set; }

        /// <summary>
        /// This is the value that applies to all 'same' named condition types
        /// </summary>
        [JsonProperty("value")]
        public int Value { get; set; }

        /// <summary>
        /// Use this for the 'between' condition for specifying the minimum value of the condition
        /// </summary>
        [JsonProperty("min")]
        public int Min { get; set; }

        /// <summary>
        /// Use this for the 'between' condition for specifying the maximum value of the condition
        /// </summary>
        [JsonProperty("max")]
        public int Max { get; set; }
    }
}

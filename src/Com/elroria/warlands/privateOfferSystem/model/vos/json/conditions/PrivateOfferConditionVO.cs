using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json.conditions
{
    /// <summary>
    /// ConditionType is matched exactly, case included, against the names the sorter and checker
    /// know. Unknown names are dropped.
    /// </summary>
    public class PrivateOfferConditionVO
    {
        public PrivateOfferConditionVO()
        { }

        /// <summary>
        /// Name declares the type of condition. This should be from "preConditionTypes" file. For more information look in the xml.
        /// </summary>
        [JsonProperty("name")]
        public string ConditionType { get; set; }

        /// <summary>
        /// Params expands the Type information. It should be part of "preConditionParamTypes" file. For more information look in the xml.
        /// </summary>
        [JsonProperty("params")]
        public PrivateOfferConditionParamsVO Params { get; set; }
    }
}

/*
 * Wraps one condition list, the pre- or main section of a condition root; PrivateOfferVO sorts it
 * by subtype before any check.
 */
using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json.conditions
{
    public class PrivateOfferConditionContainerVO
    {
        public PrivateOfferConditionContainerVO()
        { }

        /// <summary>
        /// Conditions contained in this container
        /// </summary>
        [JsonProperty("conditions")]
        public PrivateOfferConditionVO[] Conditions { get; set; }
    }
}

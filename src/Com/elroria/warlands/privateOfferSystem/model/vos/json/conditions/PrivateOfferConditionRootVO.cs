using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json.conditions
{
    /// <summary>
    /// Root of the condition JSON parsed from the offer's Description. Only preCondition entries
    /// are checked for validity; mainCondition supplies the target XP and level.
    /// </summary>
    public class PrivateOfferConditionRootVO
    {
        public PrivateOfferConditionRootVO()
        { }

        /// <summary>
        /// Conditions which are checked while the offer is running
        /// </summary>
        [JsonProperty("mainCondition")]
        public PrivateOfferConditionContainerVO MainCondition { get; set; }

        /// <summary>
        /// If this is true, the offer won't check the condition on beeing ready for running
        /// Also it's condition won't be checked while running
        /// </summary>
        [JsonProperty("offerReadyPermanent")]
        public bool OfferReadyPermanent { get; set; }

        /// <summary>
        /// Conditions wich have to be true to make the offer eligible (e.g. show/execute)
        /// </summary>
        [JsonProperty("preCondition")]
        public PrivateOfferConditionContainerVO PreCondition { get; set; }

        /// <summary>
        /// If this is true, the offer will be started automatically. Not supported yet
        /// </summary>
        [JsonProperty("autoStart")]
        public bool AutoStart { get; set; }
    }
}

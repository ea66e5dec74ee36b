using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.model.vos.json.offerDescription
{
    /// <summary>
    /// Parsed from the offer's OfferDescription string. Only visualComponents is read by the code
    /// shown here.
    /// </summary>
    public class PrivateOfferDescriptionVO
    {
        public PrivateOfferDescriptionVO()
        { }

        /// <summary>
        /// Specifies the normal currency cost of this offer in coins
        /// </summary>
        [JsonProperty("costCurrencyNormal")]
        public int CostCurrencyNormal { get; set; }

        /// <summary>
        /// Specifies the minimum premium currency cost of this offer in coins
        /// </summary>
        [JsonProperty("costCurrencyPremium")]
        public int CostCurrencyPremium { get; set; }

        /// <summary>
        /// Specifies the normal currency cost of this premium currency cost of the offer in coins
        /// While paying with premium currency, coins will be saved instead of bought
        /// </summary>
        [JsonProperty("costCurrencyPremiumSavings")]
        public int CostCurrencyPremiumSavings { get; set; }

        /// <summary>
        /// If this is true, the offer will be started automatically. Not supported yet
        /// </summary>
        [JsonProperty("autoAccept")]
        public bool AutoStart { get; set; }

        /// <summary>
        /// Specifies what ui items (names) should be display in what state
        /// </summary>
        [JsonProperty("visualComponents")]
        public PrivateOfferUIVO[] PrivateOfferUI { get; set; }

        /// <summary>
        /// Specifies rewards for this offer
        /// </summary>
        [JsonProperty("rewardComponents")]
        public PrivateOfferRewardListVO[] Rewards { get; set; }
    }

    /// <summary>
    /// One reward group; Context is meant to hold ContextArea or ContextPlayer.
    /// </summary>
    public class PrivateOfferRewardListVO
    {
        /// <summary>
        /// This shows that the reward is for the current players kingdom
        /// Rewards in any other kingdom but main will be ignored
        /// </summary>
        public const string ContextArea = "area";

        /// <summary>
        /// This shows that the rewards are resourced for the current player
        /// </summary>
        public const string ContextPlayer = "player";

        public PrivateOfferRewardListVO()
        {}

        /// <summary>
        /// Specifies reward related context. See const for valid options
        /// /// </summary>
        [JsonProperty("name")]
        public string Context { get; set; }

        /// <summary>
        /// Specifies rewards for this context
        /// /// </summary>
        [JsonProperty("params")]
        [JsonConverter(typeof(utils.json.IntToIntKeyValuePairJsonConverter))]
        public System.Collections.Generic.List<gameplay.rewards.vo.RewardVO> Rewards { get; set; }
    }
}

/*
 * Read-only holder for campaign attribution values: partner and channel ids, ad, keyword and
 * placement fields, language, country, date of birth and a click id. Each value sits in a readonly
 * field with an initializer and is exposed through a getter-only property. No constructor or
 * setter appears, so each property reports its field's initializer.
 */
#region

using com.elroria.warlands.tracking.enums;

#endregion

namespace com.elroria.warlands.tracking.vos
{
	public class CampaignVarsVO
	{
		/// <summary>
		/// Public constant, so other code can read the semicolon delimiter without an instance.
		/// </summary>
		public const string DEFAULT_DELIMITER = ";";

		readonly int partnerId;
		/// <summary>
		/// String fields start as empty strings rather than null, so readers get "" when nothing
		/// was set.
		/// </summary>
		readonly string channelId = string.Empty;
		readonly string trafficSource = string.Empty;
		readonly int creative;
		readonly string placement = string.Empty;
		readonly string keyword = string.Empty;
		readonly string network = string.Empty;
		readonly int lp;
		readonly int aid;
		readonly int camp;
		readonly int adgr;
		readonly string matchType = string.Empty;
		readonly string lang = string.Empty;
		readonly string country = string.Empty;
		readonly string nid = string.Empty;
		readonly string dateOfBirth = string.Empty;
		readonly string gclid = string.Empty;
		/// <summary>
		/// Starts false; the Initialized property reports this flag.
		/// </summary>
		readonly bool initialized = false;

		public int PartnerId { get { return partnerId; } }
		public string ChannelId { get { return channelId; } }
		public string TrafficSource { get { return trafficSource; } }
		public int Creative { get { return creative; } }
		public string Placement { get { return placement; } }
		public string Keyword { get { return keyword; } }
		public string Network { get { return network; } }
		public int Lp { get { return lp; } }
		public int Aid { get { return aid; } }
		public int Camp { get { return camp; } }
		public int Adgr { get { return adgr; } }
		public string MatchType { get { return matchType; } }
		public string Lang { get { return lang; } }
		public string Country { get { return country; } }
		public string Nid { get { return nid; } }
		public string DateOfBirth { get { return dateOfBirth; } }
		public string Gclid { get { return gclid; } }
		public bool Initialized { get { return initialized; } }
	}
}

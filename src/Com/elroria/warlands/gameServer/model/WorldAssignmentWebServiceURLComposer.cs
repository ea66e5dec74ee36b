/*
 * Builds web service URLs by joining the base URL, an endpoint name and the call's arguments with
 * "/" between each part.
 */
namespace com.elroria.warlands.gameServer.model
{
    public class WorldAssignmentWebServiceURLComposer
    {
        private const string EndpointWorldAssignment = "worldAssignment";

        private const string EndpointZoneInformation = "zoneInfo";

        public string WebServiceBaseURL;

        public WorldAssignmentWebServiceURLComposer(string baseUrl)
        {
            this.WebServiceBaseURL = baseUrl;
        }

        public string GetZoneInfoURL(byte gameId, string gameVersion, string networkId, string zoneId)
        {
            return ComposeCompleteServiceURL(this.WebServiceBaseURL, EndpointZoneInformation, gameId.ToString(), gameVersion, networkId, zoneId);
        }

        public string GetWorldAssignmentByCountryCodeURL(byte gameId, string gameVersion, string networkId, string countryCode)
        {
            return ComposeCompleteServiceURL(this.WebServiceBaseURL, EndpointWorldAssignment, gameId.ToString(), gameVersion, networkId, countryCode);
        }

        public string GetWorldAssignmentByDeviceLanguageAndTimezoneURL(byte gameId, string gameVersion, string networkId, string deviceLanguageCode, string timezone)
        {
            return ComposeCompleteServiceURL(this.WebServiceBaseURL, EndpointWorldAssignment, gameId.ToString(), gameVersion, networkId, deviceLanguageCode, timezone);
        }

        /// <summary>
        /// Parts are not escaped. For example, base "B", endpoint zoneInfo, game 3, version "1.2",
        /// network "n" and zone "7" give "B/zoneInfo/3/1.2/n/7". A base ending in "/" produces a
        /// double slash, and a null part becomes an empty segment.
        /// </summary>
        private static string ComposeCompleteServiceURL(params string[] pathElements)
        {
            return string.Join("/", pathElements);
        }
    }
}

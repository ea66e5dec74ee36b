/*
 * Pre-client environment definition, flagged as pre-client rather than test. It replaces the base
 * network id with 77 and supplies its own path patterns.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public class PreclientEnvironment : AEnvironment
    {
        public PreclientEnvironment()
        {
            type = EnvironmentType.PreClient;
            pathPatterns = new PreclientPathPatterns();
            isTestEnvironment = false;
            isPreClientEnvironment = true;
            networkId = 77;
        }

        new public static readonly string ConditionalCompilationAttribute = "ENVIRONMENT_PRECLIENT";

		public static readonly new string BundleIdentifier = "com.elroria.legendsofhonor.polska";

        /// <summary>
        /// Overrides the base value; the numeric app id below stays 0, the same as the base.
        /// </summary>
        public override string NanigansFacebookAppId { get { return "YOUR_PRECLIENT_NANIGANS_FACEBOOK_APP_ID"; } }
        public override int NanigansAppId { get { return 0; } }
    }
}

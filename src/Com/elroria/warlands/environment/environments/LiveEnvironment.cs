/*
 * Live environment definition: neither a test nor a pre-client environment, with the base network
 * id and CDN subdomain and live path patterns. It is detected when ENVIRONMENT_LIVE is defined.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public class LiveEnvironment : AEnvironment
    {
        public LiveEnvironment()
        {
            type = EnvironmentType.Live;
            pathPatterns = new LivePathPatterns();

            isTestEnvironment = false;
            isPreClientEnvironment = false;
        }

        new public static readonly string ConditionalCompilationAttribute = "ENVIRONMENT_LIVE";
    }
}

/*
 * QA test environment definition: a test environment that is not pre-client, with the base network
 * id, the "media" subdomain and QA path patterns. Its detector runs first in the sequence.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public class QaTestEnvironment : AEnvironment
    {
        public QaTestEnvironment()
        {
            type = EnvironmentType.QaTest;
            pathPatterns = new QaTestPathPatterns();

            isTestEnvironment = true;
            isPreClientEnvironment = false;

			cdnSubdomain = "media";
        }

        new public static readonly string ConditionalCompilationAttribute = "ENVIRONMENT_QATEST";
    }
}

/*
 * Runs the editor environment's constructor first, then replaces its type and path patterns,
 * keeping its test flag and CDN subdomain.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public class DevelopmentDeviceEnvironment : DevelopmentUnityEditorEnvironment
    {
        public DevelopmentDeviceEnvironment()
        {
            type = EnvironmentType.DevelopmentDevice;
			pathPatterns = new DevelopmentDevicePathPatterns();
        }


        new public static readonly string ConditionalCompilationAttribute = "ENVIRONMENT_DEVELOPMENT_DEVICE";
    }
}

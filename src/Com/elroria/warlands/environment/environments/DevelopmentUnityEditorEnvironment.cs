/*
 * Environment definition for the Unity editor: a test environment, not a pre-client one, with the
 * base network id and the "media" subdomain. It is also the fallback when detection finds nothing,
 * and DevelopmentDeviceEnvironment extends it.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public class DevelopmentUnityEditorEnvironment : AEnvironment
    {
        public DevelopmentUnityEditorEnvironment()
        {
            type = EnvironmentType.DevelopmentUnityEditor;
            pathPatterns = new DevelopmentUnityEditorPathPatterns();

            isTestEnvironment = true;
            isPreClientEnvironment = false;

			cdnSubdomain = "media";
        }


        new public static readonly string ConditionalCompilationAttribute = "ENVIRONMENT_DEVELOPMENT_UNITY_EDITOR";
    }
}

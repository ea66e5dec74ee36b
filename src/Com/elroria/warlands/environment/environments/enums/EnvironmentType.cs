/*
 * Deployment environment kinds; None, value zero, is the default.
 */
namespace com.elroria.warlands.environment.environments.enums
{
    public enum EnvironmentType
    {
        None,
        Live,
        QaTest,
        DevelopmentUnityEditor,
        DevelopmentDevice,
        PreClient,
    }
}

/*
 * Registry mapping each environment type to its definition, with lookup by type and a detected
 * environment that can be both read and set.
 */
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.environments.enums;

namespace com.elroria.warlands.environment.model
{
    public interface IEnvironmentModel
    {
        void RegisterEnvironment(EnvironmentType environmentType, IEnvironment environmentDefinition);

        EnvironmentType DetectedEnvironment { get; set; }

        IEnvironment GetEnvironmentByType(EnvironmentType environmentType);
    }
}

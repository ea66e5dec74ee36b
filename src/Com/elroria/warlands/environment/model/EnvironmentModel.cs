/*
 * Holds the environment type detected at startup and the table of environment definitions
 * registered by type. Detectors write DetectedEnvironment, and SetEnvironmentCommand reads it back
 * to look up the matching definition.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.environments.enums;

namespace com.elroria.warlands.environment.model
{
    public class EnvironmentModel : IEnvironmentModel
    {
        private EnvironmentType detectedEnvironment;
        private Dictionary<EnvironmentType, IEnvironment> environments;

        public void RegisterEnvironment(EnvironmentType environmentType, IEnvironment environmentDefinition)
        {
            if (environments == null)
            {
                // The table is created on the first registration; registering the same type again
                // replaces its entry.
                environments = new EnumDictionary<EnvironmentType, IEnvironment>();
            }

            environments[environmentType] = environmentDefinition;
        }

        public EnvironmentType DetectedEnvironment
        {
            get { return detectedEnvironment; }
            set { detectedEnvironment = value; }
        }

        public IEnvironment GetEnvironmentByType(EnvironmentType environmentType)
        {
            IEnvironment environment;

            try
            {
                // A type with no entry raises KeyNotFoundException, which becomes a null return
                // that the caller must check.
                environment = environments[environmentType];
            }
            catch (KeyNotFoundException)
            {
                environment = null;
            }

            return environment;
        }
    }
}

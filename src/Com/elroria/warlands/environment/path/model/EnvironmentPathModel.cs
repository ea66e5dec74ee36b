/*
 * Gives callers one injected entry point for turning path patterns into concrete paths with the
 * shared environment data. It also holds the environment that SetEnvironmentCommand assigns.
 */
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.path.data;
using com.elroria.warlands.environment.path.factory;

namespace com.elroria.warlands.environment.path.model
{
    public class EnvironmentPathModel : IEnvironmentPathModel
    {
        [Inject]
        public IPathFactory PathFactory { get; set; }

        [Inject]
        public IEnvironmentData EnvironmentData { get; set; }

        public IEnvironment Environment { get; set; }

        public string ConvertPatternToPath(string pathPattern)
        {
            return PathFactory.Build(pathPattern, EnvironmentData);
        }
    }
}

/*
 * Converts path patterns into paths and exposes a settable current environment.
 */
using com.elroria.warlands.environment.environments;

namespace com.elroria.warlands.environment.path.model
{
    public interface IEnvironmentPathModel
    {
        string ConvertPatternToPath(string pathPattern);

        IEnvironment Environment { get; set; }
    }
}

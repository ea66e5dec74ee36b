/*
 * Builds a path string from a pattern and environment data values.
 */
using com.elroria.warlands.environment.path.data;

namespace com.elroria.warlands.environment.path.factory
{
    public interface IPathFactory
    {
        string Build(string pathPattern, IEnvironmentData data);
    }
}

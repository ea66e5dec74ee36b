/*
 * Describes one deployment environment: its type, name, path patterns, test and pre-client flags,
 * network id, CDN subdomain, runtime bundle identifier and Nanigans ids. Every member is
 * read-only.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public interface IEnvironment
    {
        EnvironmentType Type { get; }

        string Name { get; }

        IPathPatterns PathPatterns { get; }

        bool IsTestEnvironment { get; }

        bool IsPreClientEnvironment { get; }

        byte NetworkId { get; }

        string CdnSubdomain { get; }

        string BundleIdentifierRuntime { get; }

        string NanigansFacebookAppId { get; }

        int NanigansAppId { get; }
    }
}

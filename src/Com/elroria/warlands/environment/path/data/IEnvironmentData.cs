/*
 * Bundle of string values that a path factory combines with a pattern, such as protocol, platform,
 * CDN subdomain, domain, game id and version, network id, language codes and root folders.
 * Protocol, Domain, GameId, GameVersion and FormattedGameVersion are read-only; every other member
 * can be set.
 */
namespace com.elroria.warlands.environment.path.data
{
    public interface IEnvironmentData
    {
        string Protocol { get; }
        string Platform { get; set; }
        string CdnSubDomain { get; set; }
        string Domain { get; }
        string GameId { get; }
        string GameTitle { get; set; }
        string GameFileName { get; set; }
        string GameVersion { get; }
        string FormattedGameVersion { get; }
        string NetworkId { get; set; }
        string LanguageCode { get; set; }
        string GgsLanguageCode { get; set; }
        string GameAssetFolder { get; set; }
        string CurrentUrl { get; set; }
        string GamesConfigRoot { get; set; }
        string GamesAssetRoot { get; set; }
        string ProjectRoot { get; set; }
    }
}

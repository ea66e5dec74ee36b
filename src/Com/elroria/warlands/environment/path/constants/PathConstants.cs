/*
 * String pieces for building web addresses: protocol prefix, domain and game title.
 */
namespace com.elroria.warlands.environment.path.constants
{
    public static class PathConstants
    {
        public const string Protocol = "https://";
        public const string Domain = "elroria.com";
        public const string GameTitle = "warlandsMobile";
    }
}

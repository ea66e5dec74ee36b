/*
 * Base for the environment definitions. Subclass constructors fill the protected fields, and the
 * getters expose them read-only through IEnvironment. The network id defaults to 72 and the CDN
 * subdomain to "media" unless a subclass assigns them.
 */
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.path.patterns;

namespace com.elroria.warlands.environment.environments
{
    public abstract class AEnvironment : IEnvironment
    {
        protected EnvironmentType type;
        private string name;

        protected IPathPatterns pathPatterns;
        protected bool isTestEnvironment;
        protected bool isPreClientEnvironment;
        protected byte networkId = 72;
        protected string cdnSubdomain = "media";

        public EnvironmentType Type
        {
            get { return type; }
        }
        
        public IPathPatterns PathPatterns
        {
            get { return pathPatterns; }
        }

        public bool IsTestEnvironment
        {
            get { return isTestEnvironment; }
        }

        public bool IsPreClientEnvironment
        {
            get { return isPreClientEnvironment; }
        }

        public byte NetworkId
        {
            get { return networkId; }
        }

        public string CdnSubdomain
        {
            get { return cdnSubdomain; }
        }

        public string Name
        {
            // Built from the enum value's name, for example EnvironmentType.Live gives "Live".
            get { return type.ToString(); }
        }

        public static string ConditionalCompilationAttribute = "ENVIRONMENT_DEVELOPMENT_DEVICE";
        public static string BundleIdentifier = "com.elroria.legendsofhonor";

        /// <summary>
        /// Reads the static declared on AEnvironment. A static of the same name redeclared with new
        /// in a subclass does not change what this returns.
        /// </summary>
        public string BundleIdentifierRuntime
        {
            get { return BundleIdentifier; }
        }

        /// <summary>
        /// Virtual so subclasses can return their own ids, as PreclientEnvironment does.
        /// </summary>
        public virtual string NanigansFacebookAppId { get { return "YOUR_NANIGANS_FACEBOOK_APP_ID"; } }
        public virtual int NanigansAppId { get { return 0; } }
    }
}

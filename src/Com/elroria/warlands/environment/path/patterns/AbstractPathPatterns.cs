/*
 * Base for per-environment path patterns. The file server path defaults to a placeholder pattern
 * for PathFactory to expand, and subclasses set the other paths through protected setters.
 */
using UnityEngine;

namespace com.elroria.warlands.environment.path.patterns
{
    public abstract class AbstractPathPatterns : IPathPatterns
    {
        private string fileServerPath = "{Protocol}{CdnSubDomain}.{Domain}";

        public string FileServerPath
        {
            get { return fileServerPath; }
            set { fileServerPath = value; }
        }

        public void SetProjectRootToStreamingAssets()
        {
            string root = string.Empty;
            // Points the project root at Unity's streaming assets folder; subclasses deriving
            // paths from ProjectRoot must call this first.
            ProjectRoot = root + Application.streamingAssetsPath;
        }

        public string ConfigRootFolder { get; protected set; }
        public string AssetRootFolder { get; protected set; }

        public string ProjectRoot { get; protected set; }

        public string ConfigFilesVersionFilePath { get; protected set; }
        public string AssetFilesVersionFilePath { get; protected set; }

        public string MaintenanceFilePath { get; protected set; }
    }
}

/*
 * Read-only path pattern strings for the file server, config and asset roots, project root,
 * version files and maintenance file.
 */
namespace com.elroria.warlands.environment.path.patterns
{
    public interface IPathPatterns
    {
        string FileServerPath { get; }
        string ConfigRootFolder { get; }
        string AssetRootFolder { get; }
        string ProjectRoot { get; }
        string ConfigFilesVersionFilePath { get; }
        string AssetFilesVersionFilePath { get; }
        string MaintenanceFilePath { get; }
    }
}

using System;

namespace ICSharpCode.SharpZipLib.Core
{
    /// <summary>
    /// Files and directories have separate transforms, so the two kinds of name can map
    /// differently.
    /// </summary>
    public interface INameTransform
    {
        string TransformFile(string name);
        string TransformDirectory(string name);
    }

    /// <summary>
    /// Scanning filters base interface.
    /// </summary>
    public interface IScanFilter
    {
        /// <summary>
        /// Match a name to the filter.
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <returns>True if the name matches, false otherwise.</returns>
        bool IsMatch(string name);
    }

    /// <summary>
    /// Delegate invoked when a file has been found.
    /// </summary>
    public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);

    /// <summary>
    /// Delegate invoked when a file has been found.
    /// </summary>
    public delegate void CompletedFileHandler(object sender, ScanEventArgs e);

    /// <summary>
    /// Delegate invoked when a directory failure is detected.
    /// </summary>
    public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);

    /// <summary>
    /// Delegate invoked when a file failure is detected.
    /// </summary>
    public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);

}

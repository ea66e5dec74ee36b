using System;

namespace ICSharpCode.SharpZipLib.Core {

/// <summary>
/// Delegate invoked when a file is being processed.
/// </summary>
public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
} // ICSharpCode.SharpZipLib.Core namespace

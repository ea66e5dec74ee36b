using System;

using ICSharpCode.SharpZipLib.Core;

namespace ICSharpCode.SharpZipLib.Tar {
/// <summary> 
/// Delegate for handling verbose tar archive handling messages.
/// </summary>
public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
} // ICSharpCode.SharpZipLib.Tar namespace

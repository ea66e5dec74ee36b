namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Determines whether Zip64 extensions are used when creating Zip files.
	/// </summary>
	/// <remarks>
	/// Zip64 extensions are usually required for large files or when
	/// a large number of files are held by an archive. Unfortunately many
	/// of the tools that handle zip files 'out there' can't handle Zip64;
	/// As such it may be better to not use Zip64 extensions when its not
	/// required.
	/// </remarks>
	public enum UseZip64 {
		/// <summary>
		/// Zip64 extensions will never be used.
		/// </summary>
		Off, 
		
		/// <summary>
		/// Zip64 extensions will be used; this introduces an overhead and may 
		/// cause compatibility problems with some applications.
		/// </summary>
		On,

		/// <summary>
		/// Entry sizes determine the use of Zip64.
		/// </summary>
		Dynamic,
	}
}

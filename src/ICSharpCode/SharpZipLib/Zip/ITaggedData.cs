namespace ICSharpCode.SharpZipLib.Zip
{
	#region ITaggedData

	/// <summary>
	/// The kinds of compression that can be used for an entry.
	/// </summary>
	public enum CompressionMethod {
		/// <summary>
		/// The file is stored using no compression
		/// </summary>
		Stored = 0,
		/// <summary>
		/// The file is Deflated.
		/// </summary>
		Deflated = 8,
		
		/// <summary>
		/// File is compressed using BZip2 compression
		/// </summary>
		/// <remarks>BZip2 is not currently supported</remarks>
		BZip2 = 11,
		
		/// <summary> 
		/// The enhanced deflating
		/// </summary>
		Deflate64 = 9,

		/// <summary>
		/// WinZip special for AES encryption.
		/// </summary>
		WinZipAES = 99
	}
	
	/// <summary>
	/// Defines how File updates should be performed
	/// </summary>
	public enum FileUpdateMode {
		/// <summary>
		/// Perform File updates using a temporary file 
		/// (Safest, but requires the most IO)
		/// </summary>
		Safe,

		/// <summary>
		/// Perform File updates directly (Less safe, but often adequate, and at best halves IO)
		/// </summary>
		Direct
	}

	/// <summary>
	/// Creates <see cref="ITaggedData"/> instances from raw extra data.
	/// </summary>
	internal interface ITaggedDataFactory
	{
		/// <summary>
		/// Get data for a specific tag value.
		/// </summary>
		/// <param name="tag">The tag ID to find.</param>
		/// <param name="data">The data to search.</param>
		/// <param name="offset">The offset to begin extracting data from.</param>
		/// <param name="count">The number of bytes to extract.</param>
		/// <returns>The located <see cref="ITaggedData">value</see>.</returns>
		ITaggedData Create(short tag, byte[] data, int offset, int count);
	}

	#endregion
}

using System.IO;

namespace ICSharpCode.SharpZipLib.Zip {
#region IArchiveStorage Members
/// <summary>
/// Archive storage managment
/// </summary>
public interface IArchiveStorage
{
	/// <summary>
	/// Get the <see cref="FileUpdateMode"/> to apply during updates.
	/// </summary>
	FileUpdateMode UpdateMode { get; }

	/// <summary>
	/// Gets a temporary output <see cref="Stream"/> for performing updates on.
	/// </summary>
	/// <returns>Returns the temporary output stream.</returns>
	Stream GetTemporaryOutput();

	/// <summary>
	/// Converts the temporary <see cref="Stream"/> to its final form.
	/// </summary>
	/// <returns>Returns a <see cref="Stream"/> that can be used to read
	/// the final storage for the archive.</returns>
	Stream ConvertTemporaryToFinal();

	/// <summary>
	/// Make a temporary copy of the original stream.
	/// </summary>
	/// <param name="stream">The <see cref="Stream">stream</see> to copy.</param>
	/// <returns>Returns a temporary output <see cref="Stream"/> that is a copy of the input.</returns>
	Stream MakeTemporaryCopy(Stream stream);

	/// <summary>
	/// Return a stream suitable for performing direct updates on the original source.
	/// </summary>
	/// <param name="stream">The <see cref="Stream">current stream</see>.</param>
	/// <returns>Returns a stream suitable for direct updating.</returns>
	/// <remarks>If the <paramref name="stream"/> passed is not null it is the callers
	/// responsibility to dispose of it.</remarks>
	Stream OpenForDirectUpdate(Stream stream);

	/// <summary>
	/// Disposes this instance.
	/// </summary>
	void Dispose();
}
#endregion
} // ICSharpCode.SharpZipLib.Zip namespace

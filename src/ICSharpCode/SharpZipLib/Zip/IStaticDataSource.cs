using System.IO;

namespace ICSharpCode.SharpZipLib.Zip {
#region IStaticDataSource

/// <summary>
/// Represents a source of data that can be evaluated multiple times.
/// </summary>
/// <example> This sample shows how an entry can have its data changed using a class
/// based on <see cref="IStaticDataSource"/>.
/// <code>
/// byte[] newData = &lt;path to file name&gt;;
///
/// class MyStaticSource : IStaticDataSource
/// {
///		public Stream GetSource()
///		{
///			return new MemoryStream(newData);
///		}
///	}
/// </code>
/// </example>
public interface IStaticDataSource
{
	/// <summary>
	/// Get a <see cref="Stream"/> containing the data to add.
	/// </summary>
	/// <returns>Returns a stream containing source data.</returns>
	Stream GetSource();
}
#endregion

#region IDynamicDataSource

/// <summary>
/// Represents a source of data that will be evaluated the first time its required.
/// </summary>
public interface IDynamicDataSource
{
	/// <summary>
	/// Gets a source of data for the specified <see cref="ZipEntry"/>.
	/// </summary>
	/// <param name="entry">The entry to query.</param>
	/// <param name="name">The name to query.</param>
	/// <returns>Returns a <see cref="Stream"/> for the requested entry, or
	/// null if the entry does not exist.</returns>
	Stream GetSource(ZipEntry entry,string name);
}
#endregion
}

using System;

namespace ICSharpCode.SharpZipLib.Zip {
/// <summary>
/// Delegate invoked during <see cref="ZipFile.TestArchive(bool)">testing</see> if supplied when the  
/// <see cref="TestStrategy"/> is <see cref="TestStrategy.FindAllErrors"/>.
/// </summary>
/// <param name="status">The <see cref="TestStatus"/> for the specified point in the test.</param>
/// <param name="message">An <see cref="string"/> message describing the current status or error.</param>
public delegate void ZipTestResultHandler(TestStatus status, string message);

/// <summary>
/// The operations that can be reported while testing an archive.
/// </summary>
public enum TestOperation
{
	/// <summary>
	/// Setting up testing.
	/// </summary>
	Initialising,

	/// <summary>
	/// Testing an individual entries header
	/// </summary>
	EntryHeader,

	/// <summary>
	/// Testing an individual entries data
	/// </summary>
	EntryData,

	/// <summary>
	/// Testing an individual entry has completed.
	/// </summary>
	EntryComplete, 

	/// <summary>
	/// Running miscellaneous tests
	/// </summary>
	MiscellaneousTests, 
	
	/// <summary>
	/// Testing is complete
	/// </summary>
	Complete
}
} // ICSharpCode.SharpZipLib.Zip namespace

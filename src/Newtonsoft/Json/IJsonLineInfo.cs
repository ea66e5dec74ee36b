using Newtonsoft.Json;
namespace Newtonsoft.Json
{
	/// <summary>
	/// Provides an interface to enable a class to return line and position information.
	/// </summary>
	public interface IJsonLineInfo
	{
		/// <summary>
		/// Gets a value indicating whether the class can return line information.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if LineNumber and LinePosition can be provided; otherwise, <c>false</c>.
		/// </returns>
		bool HasLineInfo();
		/// <summary>
		/// Gets the current line number.
		/// </summary>
		/// <value>
		/// The current line number or 0 if no line information is available (for example, <see cref="IJsonLineInfo.HasLineInfo"/> returns <c>false</c>).
		/// </value>
		int LineNumber
		{
			// Line numbers are one-based when available, so zero can only mean no line
			// information.
			get;
		}

		/// <summary>
		/// Gets the current line position.
		/// </summary>
		/// <value>
		/// The current line position or 0 if no line information is available (for example, <see cref="IJsonLineInfo.HasLineInfo"/> returns <c>false</c>).
		/// </value>
		int LinePosition
		{
			// Counts within the current line and is read together with LineNumber to locate a
			// token in error messages.
			get;
		}
	}
}

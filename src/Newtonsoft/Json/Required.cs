using Newtonsoft.Json;
using Newtonsoft.Json.Utilities;

using Formatting = Newtonsoft.Json.Formatting;
namespace Newtonsoft.Json
{
	/// <summary>
	/// Indicating whether a property is required.
	/// </summary>
	public enum Required
	{
		/// <summary>
		/// The property is not required. The default state.
		/// </summary>
		Default = 0,
		/// <summary>
		/// The property must be defined in JSON but can be a null value.
		/// </summary>
		AllowNull = 1,
		/// <summary>
		/// The property must be defined in JSON and cannot be a null value.
		/// </summary>
		Always = 2,
	}
}

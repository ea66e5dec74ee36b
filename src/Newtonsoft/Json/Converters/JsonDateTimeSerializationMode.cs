using System;
using Newtonsoft.Json.Utilities;
namespace Newtonsoft.Json.Converters
{
	/// <summary>
	/// Specifies how <see cref="DateTime"/> objects should be handled when reading or writing JSON.
	/// </summary>
	public enum JsonDateTimeSerializationMode
	{
		/// <summary>
		/// Gets the underlying JSON with DateTimes converted to the local time zone.
		/// </summary>
		Local = 0,
		/// <summary>
		/// Gets the underlying JSON with DateTimes converted to the UTC.
		/// </summary>
		Utc = 1,
		/// <summary>
		/// Gets the underlying JSON with DateTimes unmodified.
		/// </summary>
		Unspecified = 2,
		/// <summary>
		/// DateTimes will be written using the ISO standard "o" ("yyyy-MM-ddTHH:mm:ss.fffffffK") format. This uses the DateTime.Kind to set UTC or local timezone.
		/// </summary>
		RoundtripKind = 3
	}
}

using System.Collections;
using System.Collections.Generic;

namespace Newtonsoft.Json.Linq
{
	/// <summary>
	/// An <see cref="JEnumerable{T}"/> is an <see cref="IEnumerable{T}"/><see cref="JToken"/>
	/// for the <see cref="JToken"/>.
	/// </summary>
	/// <typeparam name="T">The type of token.</typeparam>
	public interface IJEnumerable<T> : IEnumerable<T>
		where T : JToken
	{
		/// <summary>
		/// Gets an <see cref="IJEnumerable{T}"/><see cref="JToken"/> with the specified key.
		/// </summary>
		IJEnumerable<JToken> this[object key] { get; }
	}
}

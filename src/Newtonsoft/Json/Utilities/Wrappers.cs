/*
 * Three interfaces for wrapper collections, each exposing the wrapped dictionary, collection or
 * list as a plain object.
 */
using System.Collections;
using System.Collections.Generic;

namespace Newtonsoft.Json.Utilities
{
	internal interface IWrappedDictionary : IDictionary
	{
		object UnderlyingDictionary { get; }
	}

	internal interface IWrappedCollection : IList
	{
		object UnderlyingCollection { get; }
	}

	internal interface IWrappedList : IList
	{
		object UnderlyingList { get; }
	}
}

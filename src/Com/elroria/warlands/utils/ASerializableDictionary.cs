using System;
using System.Collections.Generic;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// Base of the dictionaries that configuration assets declare for the inspector
	/// (e.g. RewardLocaOverrides, LogConfigurationDictionary); without the editor it is a plain dictionary.
	/// </summary>
	[Serializable]
	public abstract class ASerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
	}
}

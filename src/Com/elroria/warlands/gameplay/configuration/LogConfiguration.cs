using System;
using UnityEngine;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// GGLog configuration
	/// </summary>
	[Serializable]
	public class LogConfiguration : ScriptableObject
	{
		#region Inner classes
		/// <summary>
		/// Holds the configuration of a LogMessageType and the assigned enabled state.
		/// Set to enabled as default if it's not in the dictionary
		/// </summary>
		[Serializable]
		public class LogConfigurationDictionary : ASerializableDictionary<LogMessageType, bool>{}
		#endregion

		#region Member
		/// <summary>
		/// Only types written through the indexer or SetAll appear in this dictionary.
		/// </summary>
		[SerializeField]
		LogConfigurationDictionary logMessageTypeConfigDictionary = new LogConfigurationDictionary(); 
		#endregion

		#region Indexers
		/// <summary>
		/// Gets or sets the ability of GGLog of the given LogMessageType
		/// </summary>
		public bool this[LogMessageType type] 
		{ 
			// Types that are absent from the dictionary read as enabled.
			get
			{
				bool enabled;
				if(logMessageTypeConfigDictionary.TryGetValue(type, out enabled))
				{
					return enabled;
				}
				// Return enabled as default. Adding this new value once would require a this[] assignment and a save of the config which would be annoying 
				return true;
			}
			set
			{
				// Adds the entry or overwrites it, so setting a value twice never duplicates a
				// key.
				logMessageTypeConfigDictionary[type] = value;
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Sets all configuration items to the given value
		/// </summary>
		/// <param name="enabled">
		/// The new value of all configueration items as <see cref="System.Boolean"/>
		/// </param>
		public void SetAll(bool enabled)
		{
			// Covers every enum value, so afterwards every type has an explicit entry.
			Array typeValues = Enum.GetValues(typeof(LogMessageType));
			foreach(LogMessageType type in typeValues)
			{
				logMessageTypeConfigDictionary[type] = enabled;
			}
		}
		#endregion			
	}
}

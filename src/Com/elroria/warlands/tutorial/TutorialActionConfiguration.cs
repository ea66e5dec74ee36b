/*
 * ScriptableObject asset holding two editor-filled tables. One maps each tutorial action type to a
 * command class derived from ATutorialCommand. The other maps each tutorial event type to a signal
 * class derived from BaseSignal. The ClassExtends attributes limit the inspector's type picker to
 * those base classes.
 */
#region

using System;
using UnityEngine;
using TypeReferences;
using com.elroria.warlands.tutorial.actions;
using strange.extensions.signal.impl;

#endregion

namespace com.elroria.warlands.tutorial
{
	public class TutorialActionConfiguration : ScriptableObject
	{
		[Serializable]
		public struct TutorialActionConfigEntry
		{
			[SerializeField] public TutorialActionType Type;

			[SerializeField]
			[ClassExtends(typeof(ATutorialCommand), Grouping = ClassGrouping.None)]
			public ClassTypeReference Command;
		}


		/// <summary>
		/// The array is returned as is by ActionConfigurations, so callers share this instance.
		/// </summary>
		[SerializeField] TutorialActionConfigEntry[] commandConfigs;

		[Serializable]
		public struct SignalToFSMEventConfigEntry
		{
			[SerializeField] public TutorialEventType Event;

			/// <summary>
			/// Signal types are grouped by namespace in the picker, while command types are listed
			/// ungrouped.
			/// </summary>
			[SerializeField]
			[ClassExtends(typeof(BaseSignal), Grouping = ClassGrouping.ByNamespaceFlat)]
			public ClassTypeReference Signal;
		}


		[SerializeField] SignalToFSMEventConfigEntry[] externalSignalConfigs;


		public TutorialActionConfigEntry[] ActionConfigurations
		{
			get
			{
				return commandConfigs;
			}
		}


		public SignalToFSMEventConfigEntry[] EventConfigurations
		{
			get
			{
				return externalSignalConfigs;
			}
		}
	}
}

#region

using System;
using System.Collections.Generic;
using com.elroria.warlands.restriction;
using UnityEngine;

#endregion

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// Tutorial setup asset: a version number, features restricted while a tutorial runs, the
	/// action configuration and the list of tutorial entries. On Awake it builds an id-to-entry
	/// lookup from the entries. It can also build a combined prefs string marking every configured
	/// tutorial as finished.
	/// </summary>
	public class TutorialConfiguration : ScriptableObject
	{
		[SerializeField]
		int tutorialVersion;

		[SerializeField]
		List<RestrictableFeature> featuresRestrictedWhileTutorialExecutes;

		[SerializeField]
		TutorialActionConfiguration actionConfiguration;

		[SerializeField]
		List<TutorialConfigurationEntry> entries;

		Dictionary<int, TutorialConfigurationEntry> idToEntry;


		public List<TutorialConfigurationEntry> FSMDefinitions
		{
			get
			{
				return entries;
			}
		}


		public TutorialActionConfiguration ActionConfiguration
		{
			get
			{
				return actionConfiguration;
			}
		}


		public int Version
		{
			get
			{
				return tutorialVersion;
			}
		}


		public List<RestrictableFeature> FeaturesRestrictedWhileTutorialExecutes
		{
			get
			{
				return featuresRestrictedWhileTutorialExecutes;
			}
		}


		/// <summary>
		/// Folds each entry id into one string by passing the accumulated result back to
		/// TutorialModel.GetTutorialPrefsString with the current version. An empty entry list
		/// returns an empty string.
		/// </summary>
		public string GetFinishedTutorialPrefsString()
		{
			string finishedTutorials = string.Empty;

			for (int i = 0; i < entries.Count; i++)
			{
				int id = entries[i].Id;
				finishedTutorials = TutorialModel.GetTutorialPrefsString(id, Version, finishedTutorials);
			}
			return finishedTutorials;
		}


		void InitEntries()
		{
			idToEntry = new Dictionary<int, TutorialConfigurationEntry>(entries.Count);
			for (int i = 0; i < entries.Count; i++)
			{
				// Dictionary.Add throws ArgumentException on a repeated id, so entry ids must be
				// unique.
				idToEntry.Add(entries[i].Id, entries[i]);
			}
		}

		void Awake()
		{
			InitEntries();
		}
	}
}

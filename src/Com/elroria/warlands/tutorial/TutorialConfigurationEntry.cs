/*
 * Serializable data for one tutorial: its id, the FSM prefab, whether it starts active, and its
 * guard settings. Fields are editor-set and exposed through getters only.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	[Serializable]
	public class TutorialConfigurationEntry
	{
		[SerializeField]
		int id;

		[SerializeField] 
		GameObject fsmTemplate;

		[SerializeField]
		bool activeOnStartup;

		[SerializeField]
		bool isTutorialGuard;

		[SerializeField]
		bool isStandaloneGuard;

		/// <summary>
		/// Defaults to -1 when the inspector leaves it unset.
		/// </summary>
		[SerializeField]
		int tutorialIdToGuard = -1;


		public int Id
		{
			get
			{
				return id;
			}
		}


		public GameObject FsmTemplate
		{
			get
			{
				return fsmTemplate;
			}
		}


		public bool ActiveOnStartup
		{
			get
			{
				return activeOnStartup;
			}
		}


		public bool IsTutorialGuard
		{
			get
			{
				return isTutorialGuard;
			}
		}


		/// <summary>
		/// Exposes the isStandaloneGuard field under a shorter name.
		/// </summary>
		public bool IsStandalone
		{
			get
			{
				return isStandaloneGuard;
			}
		}


		public int TutorialIdToGuard
		{
			get
			{
				return tutorialIdToGuard;
			}
		}
	}
}

/*
 * Exposes two text ids set in the inspector through read-only properties; nothing in this class
 * changes them at run time.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// Text ids of the Facebook sign-in error messages.
	/// </summary>
	[Serializable]
	public class FacebookConfiguration : ScriptableObject
	{
		[SerializeField]
		string facebookAccountAlreadyBoundErrorKey;

		[SerializeField]
		string accountNotSavedErrorKey;

		public string FacebookAccountAlreadyBoundErrorKey {
			get {
				return this.facebookAccountAlreadyBoundErrorKey;
			}
		}

		public string AccountNotSavedErrorKey {
			get {
				return this.accountNotSavedErrorKey;
			}
		}
	}
}

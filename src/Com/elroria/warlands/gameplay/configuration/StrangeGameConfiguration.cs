/*
 * Stores two arrays that a Unity asset serializes for StrangeIoC setup, one of config entries and
 * one of init entries. Each array is returned as the serialized array itself.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class StrangeGameConfiguration : ScriptableObject
	{
		[SerializeField]
		private StrangeIoCConfigEntry[] strangeIoCConfigEntries;

		[SerializeField]
		private StrangeIoCInitEntry[] strangeIoCInitEntries;

		public StrangeIoCConfigEntry[] StrangeIoCConfigEntries {
			get {
				return this.strangeIoCConfigEntries;
			}
		}

		public StrangeIoCInitEntry[] StrangeIoCInitEntries {
			get {
				return this.strangeIoCInitEntries;
			}
		}
	}
}

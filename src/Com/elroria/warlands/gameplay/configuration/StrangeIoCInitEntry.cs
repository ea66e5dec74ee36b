/*
 * Serializable inspector entry with per-build and per-platform flags, like StrangeIoCConfigEntry.
 * It picks one init command type, restricted to IStrangeInitCommand implementers, and an array of
 * sub-command types restricted to IStrangeInitSubCommand, both grouped flat by namespace.
 */
using System;
using TypeReferences;
using UnityEngine;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public struct StrangeIoCInitEntry
	{
		[SerializeField]
		public bool ActiveInDebugBuild;
		[SerializeField]
		public bool ActiveInReleaseBuild;
		[SerializeField]
		public bool ActiveInStandalone;
		[SerializeField]
		public bool ActiveOnIos;
		[SerializeField]
		public bool ActiveOnAndroid;
		[SerializeField]
		public bool ActiveOnWindowsPhone;
		[SerializeField]
		public bool ActiveInWebPlayer;
		[SerializeField]
		[ClassImplements(typeof(IStrangeInitSubCommand), Grouping = ClassGrouping.ByNamespaceFlat)]
		public ClassTypeReference[] SubInitCommands;
		[SerializeField]
		[ClassImplements(typeof(IStrangeInitCommand), Grouping = ClassGrouping.ByNamespaceFlat)]
		public ClassTypeReference StrangeIocInitConfig;
	}
}

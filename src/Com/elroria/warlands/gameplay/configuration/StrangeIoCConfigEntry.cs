/*
 * Serializable inspector entry that pairs a StrangeIoC config class with flags for build kinds and
 * platforms. Through ClassImplements, the inspector's type picker offers only IStrangeConfig
 * implementers, grouped flat by namespace.
 */
using System;
using TypeReferences;
using UnityEngine;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public struct StrangeIoCConfigEntry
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
		[ClassImplements(typeof(IStrangeConfig), Grouping = ClassGrouping.ByNamespaceFlat)]
		[SerializeField]
		public ClassTypeReference StrangeIoCConfig;
	}
}

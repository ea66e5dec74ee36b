/*
 * Holds UI animation settings in a Unity asset: the durations for the start and end animations and
 * a switch that turns animations on. Only the switch can be changed at runtime.
 */
using System;
using UnityEngine;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.model;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class UIAnimationConfiguration : ScriptableObject
	{
		[SerializeField]
		private float startAnimationDuration;

		[SerializeField]
		private float endAnimationDuration;

		[SerializeField]
		private bool enableAnimations;

		public float StartAnimationDuration {
			get
			{
				return startAnimationDuration;
			}
		}

		public float EndAnimationDuration {
			get
			{
				return endAnimationDuration;
			}
		}

		public bool EnableAnimations {
			get
			{
				return enableAnimations;
			}
			// Changes the flag on this configuration object, so every reader of this instance sees
			// the new value.
			set
			{
				enableAnimations = value;
			}
		}
	}
}

/*
 * Extends the general event setup with an alternate description, an alternate character sprite and
 * an alternate HUD button asset id for when the time missions timer has reached zero.
 * SpecialEventConfiguration holds one instance of it and returns it for any name starting with the
 * time missions name.
 */
using UnityEngine;
using System;
using com.elroria.warlands.utils.attributes;

namespace com.elroria.warlands.specialEventSystem.View
{
	[Serializable]
	public class TimeMissionsSpecialEventSetup : SpecialEventSetup
	{
		[SerializeField]
		[LocalizedString]
		[Tooltip("The description for the event. When the timer is 0")]
		private String altEventDescription;

		[SerializeField]
		[Tooltip("The sprite for the character in the event stream, when the timer is 0")]
		private Sprite altCharacterSprite;

		[Tooltip("The asset bundle id for the stream button in the HUD when the time ran out")]
		[SerializeField]
		private String streamButtonAssetIdTimeout;

		public string AltEventDescription { get { return altEventDescription; } }

		public Sprite AltCharacterSprite { get { return altCharacterSprite; } }

		public string StreamButtonAssetIdTimeout { get { return streamButtonAssetIdTimeout; } }
	}
}

/*
 * A serializable record of a fortification's preview sprite provider ID, text IDs and the
 * Preview3DIsSprite flag.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components
{
	[Serializable]
	public class FortificationDataVO
	{
		public string PreviewSpriteProviderID;
		public string TextID;
		public string DescriptionTextID;
		public bool Preview3DIsSprite;
	}
}

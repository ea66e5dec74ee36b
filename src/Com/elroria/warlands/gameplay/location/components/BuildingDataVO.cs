/*
 * A serializable record of a building's preview sprite provider ID, name and description text IDs,
 * and the Asset3DIs5x5 flag.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components
{
	[Serializable]
	public class BuildingDataVO
	{
		public string PreviewSpriteProviderID;
		public string TextID;
		public string DescriptionTextID;
		public bool Asset3DIs5x5;
	}
}

/*
 * A serializable set of per-kingdom location visuals: mood color, background asset, moat textures
 * and wave speed. It defaults to the Limbo kingdom with a white mood color.
 */
using System;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components
{
	[Serializable]
	public class LocationKingdomDataVO
	{
		public KingdomType KingdomType = KingdomType.Limbo;

		public Color ColorMood = Color.white;

	    public string BackgroundAsset;

		public string MoatTexture;

		public string MoatWaterTexture;

		public Vector4 WaveSpeed;
	}
}

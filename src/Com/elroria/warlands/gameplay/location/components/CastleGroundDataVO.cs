/*
 * A serializable record of four asset names for castle ground: two half tiles, a full tile and the
 * ground material.
 */
using System;

namespace com.elroria.warlands.gameplay.location.components
{
	[Serializable]
	public class CastleGroundDataVO
	{
		public string HalfTileDown;
		public string HalfTileRight;
		public string FullTile;
	    public string CastleGroundMaterial;
	}
}

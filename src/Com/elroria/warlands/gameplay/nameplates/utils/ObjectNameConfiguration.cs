/*
 * Serializable settings for object nameplates, edited in the Unity inspector. It holds localized
 * text ids for battles, NPCs, dragons, boars, treasures and outposts, the nameplate colors, the
 * NPC transparency, and canvas offsets for normal and selected plates. Some ids are public fields,
 * while the rest are private serialized fields exposed through read-only properties, so other code
 * can read but not replace them.
 */
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.gameplay.nameplates.utils
{
	[System.Serializable]
	public class ObjectNameConfiguration
	{
		[HeaderAttribute("TextIds")]
		[LocalizedString]
		public string BattleAmount = "worldMap_battles_tooltip";
		[LocalizedString]
		public string NpcGreenKingdom = "npc_mainKingdom"; //general npc name
		[LocalizedString]
		public string NpcIceKingdom = "npc_iceKingdom"; //general npc name 
		[LocalizedString]
		public string NpcSwampKingdom = "npc_swampKingdom"; //general npc name
		/// <summary>
		/// The dragon and boar ids have no initializer, so their text comes only from serialized
		/// data.
		/// </summary>
		[SerializeField, LocalizedString]
		private string dragonGreenKingdom;
		[SerializeField, LocalizedString]
		private string dragonIceKingdom;
		[SerializeField, LocalizedString]
		private string dragonSwampKingdom;
		[SerializeField, LocalizedString]
		private string boarGreenKingdom;
		[SerializeField, LocalizedString]
		private string boarIceKingdom;
		[SerializeField, LocalizedString]
		private string boarSwampKingdom;
		[SerializeField, LocalizedString]
		private string treasure = "worldMap_treasure_tooltip";
		[SerializeField, LocalizedString]
		private string outpostStone = "outpost_stoneOutpost_tooltip";
		[SerializeField, LocalizedString]
		private string outpostWood = "outpost_woodOutpost_tooltip";
		[SerializeField, LocalizedString]
		private string outpostIron = "outpost_ironOutpost_tooltip";
		[SerializeField, LocalizedString]
		private string outpostSulfur = "outpost_sulfurOutpost_tooltip";
		[SerializeField, LocalizedString]
		private string outpostGems = "outpost_gemOutpost_tooltip";
		[SerializeField, LocalizedString]
		private string outpost = "general_outpost"; //general outpost name
		[LocalizedString]
		public string ValueUnkown = "value_unknown"; //general e.g. value unknown

		[HeaderAttribute("Colors")]
		[SerializeField]
		public Color AllianceColor = Color.green;
		[SerializeField]
		public Color PlayersColor = Color.yellow;
		[SerializeField]
		public Color NpcColor = Color.red;
		[SerializeField]
		public Color DefaultColor = Color.white;
		/// <summary>
		/// The inspector limits this value to the range 0 to 1; the default is 0.3.
		/// </summary>
		[SerializeField, Range( 0, 1 )]
		public float NpcTransparency = 0.3f;

		[SerializeField, HeaderAttribute("Positioning")]
		public Vector2 CanvasOffset = new Vector2( 0f, 170f );
		/// <summary>
		/// By default a selected plate sits 180 further along y than the normal offset of 170.
		/// </summary>
		[SerializeField]
		public Vector2 CanvasOffsetSelected = new Vector2( 0f, 350f );

		/// <summary>
		/// Read-only accessors, each returning its matching private serialized field unchanged.
		/// </summary>
		public string DragonGreenKingdom
		{
			get { return dragonGreenKingdom; }
		}

		public string DragonIceKingdom
		{
			get { return dragonIceKingdom; }
		}

		public string DragonSwampKingdom
		{
			get { return dragonSwampKingdom; }
		}

		public string BoarGreenKingdom
		{
			get { return boarGreenKingdom; }
		}

		public string BoarIceKingdom
		{
			get { return boarIceKingdom; }
		}

		public string BoarSwampKingdom
		{
			get { return boarSwampKingdom; }
		}

		public string Treasure
		{
			get { return treasure; }
		}

		public string OutpostStone
		{
			get { return outpostStone; }
		}

		public string OutpostWood
		{
			get { return outpostWood; }
		}

		public string OutpostIron
		{
			get { return outpostIron; }
		}

		public string OutpostSulfur
		{
			get { return outpostSulfur; }
		}

		public string OutpostGems
		{
			get { return outpostGems; }
		}

		public string Outpost
		{
			get { return outpost; }
		}
	}
}

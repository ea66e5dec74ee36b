using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.tileInfo.view
{
	/// <summary>
	/// The tile info dialog: what stands on the selected tile (or its terrain), its coordinates,
	/// an outpost's attributes and one line per terrain effect.
	/// </summary>
	public class TileInfoDialogView : ADialogScreenView
	{
		/// <summary>
		/// Text variant indices of the description, not IDs: an object on the tile is named before
		/// the ground it stands on.
		/// </summary>
		private const int TerrainTextIndex = 0;
		private const int NpcTextIndex = 1;
		private const int OutpostTextIndex = 2;
		private const int AreaTextIndex = 3;

		[SerializeField]
		private UILocalizeText tileTypeDescription;

		[SerializeField]
		private Text coordinatesText;

		[SerializeField, Header("Outpost")]
		private GameObject outpostAttributesContainer;

		[SerializeField]
		private Text outpostDefenseText;

		[SerializeField]
		private Text outpostProductionText;

		[SerializeField, Header("Effects")]
		private Transform effectContainer;

		[SerializeField]
		private UILocalizeText effectTemplate;

		public void SetTileTypeDescription(TerrainType terrain, NpcVO npcVo, OutpostVO outpostVo, KingdomType kingdomType, List<DataEntityTypeNetwork.DataEntityTypeType> objectsInPos)
		{
			int index = TerrainTextIndex;
			if (npcVo != null)
			{
				index = NpcTextIndex;
			}
			else if (outpostVo != null)
			{
				index = OutpostTextIndex;
			}
			else if (objectsInPos.Contains(DataEntityTypeNetwork.DataEntityTypeType.AREA))
			{
				index = AreaTextIndex;
			}
			tileTypeDescription.Index = index;
			tileTypeDescription.Hashtable = new Hashtable { { "{TERRAIN}", terrain.ToString() }, { "{KINGDOM}", kingdomType.ToString() } };
		}

		public void SetCoordinates(IntVector2 coords)
		{
			coordinatesText.text = coords.x + ", " + coords.y;
		}

		/// <summary>
		/// The outpost block shows only when an outpost stands on the tile.
		/// </summary>
		public void SetUpOutpostAttributes(OutpostVO outpostVo)
		{
			outpostAttributesContainer.SetActive(outpostVo != null);
			if (outpostVo != null)
			{
				outpostDefenseText.text = outpostVo.BattleStrengthDefense.ToString();
				outpostProductionText.text = outpostVo.ProductionAmount.ToString();
			}
		}

		public void SetupEffect(TerrainTypeEffectType effectType, Hashtable stringParameters)
		{
			if (effectType == TerrainTypeEffectType.Hidden)
			{
				return;
			}
			UILocalizeText effectLine = Instantiate(effectTemplate, effectContainer);
			effectLine.Index = (int)effectType;
			effectLine.Hashtable = stringParameters;
			effectLine.gameObject.SetActive(true);
		}
	}
}

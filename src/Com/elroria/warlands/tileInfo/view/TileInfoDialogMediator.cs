/*
 * Fills the tile info dialog for the last clicked world map coordinates. OnOpen reads the terrain
 * type and its balancing tile item, collects the object types and identifiers at that position,
 * picks the first villain or boss and the first outpost it finds, and passes them to the view
 * together with the coordinates. Each tile buff is then turned into an effect line with an
 * {AMOUNT} parameter, and only combat effects are listed when the tile holds an area or an
 * outpost. A primary 3D preview of the tile is shown on open and cleared on close.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using com.elroria.warlands.gameplay.ui3DPreview.signal;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Assets.Source.com.elroria.warlands.gameplay.tileInfo.consts;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using strange.extensions.injector.impl;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.tileInfo.view
{
	/// <summary>
	/// tile info mediator. Gets the position of the selected tile and displays it inside view.
	/// </summary>
	public class TileInfoDialogMediator : ADialogMediator<TileInfoDialogView>
	{
		[Inject] public ITerrainDataModelReader TerrainDataModel { private get; set; }
		
		[Inject] public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject] public Clear3DPreviewSignal Clear3DPreviewSignal { private get; set; }
		[Inject] public Show3DTilePreviewSignal Show3DTilePreviewSignal { private get; set; }

		[Inject] public WorldMapObjectModel WorldMapObjectModel { private get; set; }
		[Inject] public IHeroModelReader HeroModel { private get; set; }
		[Inject] public IGameEntityModelReader GameEntityModel { private get; set; }
		[Inject] public ICastleModelReader CastleModel { private get; set; }
		
		[Inject] public BossMonsterModel BossMonsterModel { private get; set; }
		[Inject] public IVillainModelReader VillainModel { private get; set; }
		[Inject] public OutpostModel OutpostModel { private get; set; }

		protected override void OnOpen()
		{
			IntVector2 coords = WorldMapObjectModel.LastCoordinatesClicked;
			TerrainType terrain = TerrainDataModel.GetTerrainType(coords.x, coords.y);	
			var tileType = BalancingXmlModel.GetItemVO<com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes.TileTypesXmlNodeVO>(TerrainDataModel.GetTerrainTypeItemID(coords.x, coords.y));
			List<DataEntityTypeNetwork.DataEntityTypeType> objectsInPos = WorldMapObjectModel.GetObjectTypesInPosition(coords);
			List<WorldMapObjectIdentifier> tileObjectIdentifier = WorldMapObjectModel.GetObjectsInPosition(coords);
			
			NpcVO npcVo = GetNPCFromIdentifierList(tileObjectIdentifier);
			OutpostVO outpostVo = GetOutpostFromIdentifierList(tileObjectIdentifier);
			
			View.SetTileTypeDescription(terrain, npcVo, outpostVo, GameEntityModel.CurrentKingdomType, objectsInPos);
			View.SetCoordinates (coords);


			// Tiles with an area or outpost skip sight effects; all other tiles list them as well.
			bool isArea = objectsInPos.Contains(DataEntityTypeNetwork.DataEntityTypeType.AREA);
			if (isArea || outpostVo != null)
			{
				SetUpViewTileEffects(tileType, true);
			}
			else
			{
				SetUpViewTileEffects(tileType);	
			}
			
			View.SetUpOutpostAttributes(outpostVo);
			
			Show3DTilePreviewSignal.Dispatch(coords, com.elroria.warlands.gameplay.ui3DPreview.enums.PreviewType.Primary, true);
		}
		
		/// <summary>
		/// Walks the identifiers in order and returns the first villain or boss that its model
		/// resolves for the current kingdom; unresolved identifiers and other types are skipped,
		/// and null means none was found.
		/// </summary>
		private NpcVO GetNPCFromIdentifierList(List<WorldMapObjectIdentifier> identifiers)
		{
			foreach (WorldMapObjectIdentifier identifier in identifiers)
			{
				switch (identifier.ObjectType)
				{
					case DataEntityTypeNetwork.DataEntityTypeType.VILLAIN:
						NpcVO villainWorldObject = VillainModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
						if (villainWorldObject != null)
						{
							return villainWorldObject;
						}
						break;
					
					case DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER:
						NpcVO bossMonster = BossMonsterModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
						if (bossMonster != null)
						{
							return bossMonster;
						}
						break;
				}
			}

			return null;
		}
		
		/// <summary>
		/// Uses the same first-match rule as the NPC lookup, restricted to outposts.
		/// </summary>
		private OutpostVO GetOutpostFromIdentifierList(List<WorldMapObjectIdentifier> identifiers)
		{
			foreach (WorldMapObjectIdentifier identifier in identifiers)
			{
				if (identifier.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.OUTPOST)
				{
					OutpostVO outpost = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, identifier.Id);
					if(outpost != null)
					{
						return outpost;
					}
				}
			}

			return null;
		}

		private void SetUpViewTileEffects(com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes.TileTypesXmlNodeVO tileTypeXmlVO, bool combatOnly = false)
		{
			for (int i = 0; i < tileTypeXmlVO.Buffs.Count; ++i)
			{
				com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties.BuffXmlNodeVO buff = tileTypeXmlVO.Buffs[i];

				string propertyItemName = BalancingXmlModel.GetPropertyItemVOById(buff.PropertyID).Name;
				TerrainTypeEffectType effectType = TerrainTypeEffectType.Hidden;

				Hashtable stringParameters = new Hashtable();
				// Starts as the raw buff value; each branch below replaces it with formatted text.
				stringParameters.Add("{AMOUNT}", buff.Value);
				
				// A buff counts as scoped when it lists at least one scope and none of them is -1;
				// its value is a fraction shown as a percent, so 0.25 becomes 25.
				if (buff.ScopeIDs != null && buff.ScopeIDs.Count > 0 && !buff.ScopeIDs.Contains(-1))
				{
					// This entry is a relative from total value of the related action. so modifie him by 100 for a
					// readable percent value
					stringParameters["{AMOUNT}"] = (buff.Value * 100).ToString();

					// Scopes are tested in this order, so a buff listing several is classified by
					// the first match; attack is chosen when the property name contains the attack
					// fragment, and defense otherwise.
					if (buff.ScopeIDs.Contains(115100000))
					{
						effectType = (propertyItemName.Contains(TileInfoConstants.ItemXMLAttackModifierPropertyName)) ? TerrainTypeEffectType.InfantryAttack : TerrainTypeEffectType.InfantryDefense;
					}
					else if (buff.ScopeIDs.Contains(115100002))
					{
						effectType = (propertyItemName.Contains(TileInfoConstants.ItemXMLAttackModifierPropertyName)) ? TerrainTypeEffectType.RangedAttack : TerrainTypeEffectType.RangedDefense;
					}
					else if (buff.ScopeIDs.Contains(115100001))
					{
						effectType = (propertyItemName.Contains(TileInfoConstants.ItemXMLAttackModifierPropertyName)) ? TerrainTypeEffectType.CavalryAttack : TerrainTypeEffectType.CavalryDefense;
					}
					else if (buff.ScopeIDs.Contains(115100012))
					{
						// Health shows only the magnitude, so -0.25 displays as 25.
						effectType = TerrainTypeEffectType.Health;
						float value = buff.Value * 100;
						stringParameters["{AMOUNT}"] = Mathf.Abs(value).ToString();
					}
				}
				else if (propertyItemName.Contains(TileInfoConstants.ItemXMLDefensePropertyName))
				{
					// Checked before sight and also shown for combat-only tiles, as an absolute
					// percent.
					effectType = TerrainTypeEffectType.DefenseDamage;
					float value = buff.Value * 100;
					stringParameters["{AMOUNT}"] = Mathf.Abs(value).ToString();
				}
				else if(!combatOnly && (propertyItemName.Contains(TileInfoConstants.ItemXMLSightPropertyName)))
				{
					// The sign chooses plus or minus, and the amount is the unscaled magnitude, so
					// -2 shows as 2.
					effectType = (buff.Value > 0 ) ? TerrainTypeEffectType.SightRangePlus : TerrainTypeEffectType.SightRangeMinus;
					stringParameters["{AMOUNT}"] = Mathf.Abs(buff.Value).ToString();
				}
				else
				{
					// Buffs that match no branch add no effect line.
					continue;
				}
				
				// Every scoped buff reaches this line, including one whose scopes match none of
				// the four checks, which is sent as Hidden.
				View.SetupEffect(effectType, stringParameters);
			}
		}

		protected override void OnClose()
		{
			// Clears the primary preview that OnOpen dispatched.
			Clear3DPreviewSignal.Dispatch (com.elroria.warlands.gameplay.ui3DPreview.enums.PreviewType.Primary);
		}
	}
}

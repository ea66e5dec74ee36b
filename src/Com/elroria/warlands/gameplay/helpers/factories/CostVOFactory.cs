/*
 * Turns a list of cost nodes into CostEntryVO rows for cost widgets. Each amount is scaled by
 * valueMod, and rows can be flagged for a red tint. Both methods share the same filter and
 * scaling; they differ only in which entities are handed to CostChecker.CanAfford.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using UnityEngine;

namespace com.elroria.warlands.gameplay.helpers.factories
{
	public class CostVOFactory
	{

		[Inject]
		public CostChecker CostChecker { protected  get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { protected get; set; }
		
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { protected get; set; }


		public List<CostEntryVO> GetCosts<T>(List<T> costsList, bool tintValues, float valueMod, int ignoreResourceId, AGameEntity resourceEntity = null, AGameEntity currencyEntity = null) where T : ICostXMLNodeVO
		{

			List<CostEntryVO> retVal = new List<CostEntryVO>();
	
			for (int i = 0; i < costsList.Count; i++)
			{
				ICostXMLNodeVO cost = costsList[i] as ICostXMLNodeVO;

				// Nonpositive costs and the caller's excluded resource id produce no row, so the
				// result can be shorter than costsList or empty.
				if (cost.Amount <= 0 || cost.PropertyID == ignoreResourceId)
				{
					continue;
				}

				// The cast truncates after scaling: 150 × 0.5 gives 75, and 7 × 0.5 gives 3. The
				// && short-circuits, so CanAfford is only called when tintValues is true.
				var entry = new CostEntryVO{
					Amount = (int) (cost.Amount * valueMod),
					Icon = cost.PropertyID,
					TintRed = tintValues && !(CostChecker.CanAfford(cost, valueMod, resourceEntity, currencyEntity))
				};

				retVal.Add(entry);
			}

			return retVal;
		}
		
		/// <summary>
		/// Same rows as GetCosts, but only one entity is checked and no currency entity is passed
		/// to CanAfford.
		/// </summary>
		public List<CostEntryVO> GetReaminingCosts<T>(List<T> costsList, bool tintValues, float valueMod, int ignoreResourceId, AGameEntity entity = null) where T : ICostXMLNodeVO
		{
			
			List<CostEntryVO> retVal = new List<CostEntryVO>();
			
			for (int i = 0; i < costsList.Count; i++)
			{
				ICostXMLNodeVO cost = costsList[i] as ICostXMLNodeVO;
				
				if (cost.Amount <= 0 || cost.PropertyID == ignoreResourceId)
				{
					continue;
				}
				
				var entry = new CostEntryVO{
					Amount = (int) (cost.Amount * valueMod),
					Icon = cost.PropertyID,
					TintRed = tintValues && !(CostChecker.CanAfford(cost, valueMod, entity, null))
				};
				
				retVal.Add(entry);
			}
			
			return retVal;
		}
	}
}

/*
 * Drives the tax collection bubble that follows the player's treasury. Opening the panel
 * subscribes to restriction, building and tax response signals, then asks for treasury objects by
 * the view's xml name and receives them in OnTreasuryFetch. That callback checks that the treasury
 * is finished, points the view at it, seeds the view's timer from area values and enables
 * collection only if a house is constructed. A click sends a CollectTaxes server message, and the
 * response's coins and time delta go straight to the view. Any building change or tax collection
 * restriction change repeats the fetch.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using com.elroria.warlands.gameplay.balancing.model;
using Gen.Com.Elroria.Warlands.Protocol.Request.Tax;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.castle;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.restriction;
using com.elroria.warlands.gameplay.location.vos;
using System;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using Random = System.Random;

namespace com.elroria.warlands.gameplay.taxCollection
{
	public class TaxCollectionPanelMediator : com.elroria.warlands.utils.AObjectFollowingPanelMediator
		<TaxCollectionPanelView>
	{
		/// <summary>
		/// Recomputed on every treasury fetch; it stays false unless a finished treasury and a
		/// constructed house are both found.
		/// </summary>
		private bool isAbleToCollectTaxes;

		/// <summary>
		/// Attached in OnPanelOpen and detached in OnClose; each fetch passes whatever delegate
		/// this field holds at dispatch time.
		/// </summary>
		private GetBuildingGOsByXmlNameCallback TreasuryFetchCallback;
		
		[Inject] public IGameEntityModelReader GameEntityModelReader { private get; set; }
		
		[Inject] public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject] public GetBuildingGOsByXmlNameSignal GetBuildingGOsByXmlNameSignal { private get; set; }
		
		[Inject] public RestrictionChangedSignal RestrictionChangedSignal { private get; set; }

		[Inject] public BuildingChangedSignal BuildingChangedSignal { private get; set; }

		[Inject] public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject] public TaxCollectionResponseSignal TaxCollectionResponseSignal { private get; set; }
		
		private string treasuryXmlName
		{
			get { return View.TreasuryXmlName; }
		}
		
		protected override void OnPanelOpen()
		{
			RestrictionChangedSignal.AddListener(OnFeatureRestrictionsChanged);
			TaxCollectionResponseSignal.AddListener(OnTaxCollectionResponse);
			BuildingChangedSignal.AddListener(OnBuildingChanged);
			// Must run before AttemptToGetTreasury below, otherwise the first fetch would be
			// dispatched without OnTreasuryFetch attached.
			TreasuryFetchCallback += OnTreasuryFetch;
			View.CollectButton.BubbleClicked += OnCollectButtonClicked;
			
			AttemptToGetTreasury();
		}

		protected override void OnClose()
		{
			base.OnClose();
			RestrictionChangedSignal.RemoveListener(OnFeatureRestrictionsChanged);
			TaxCollectionResponseSignal.RemoveListener(OnTaxCollectionResponse);
			BuildingChangedSignal.RemoveListener(OnBuildingChanged);
			TreasuryFetchCallback -= OnTreasuryFetch;
			View.CollectButton.BubbleClicked -= OnCollectButtonClicked;
		}
		
		private void OnCollectButtonClicked()
		{
			var request = new RequestCollectTaxesNetwork();
			// The server answer arrives through TaxCollectionResponseSignal and is handled in
			// OnTaxCollectionResponse.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.CollectTaxes, request, new LockConditionVO());
		}

		private void AttemptToGetTreasury()
		{
			GetBuildingGOsByXmlNameSignal.Dispatch(treasuryXmlName, TreasuryFetchCallback);
		}

		private void OnTreasuryFetch(List<GameObject> buildingGOs)
		{
			// Cleared first so that any failed check below leaves collection disabled.
			isAbleToCollectTaxes = false;

			if (buildingGOs.Count > 0)
			{
				// Only the first returned object is treated as the treasury.
				GameObject treasuryGO = buildingGOs[0];
				if (treasuryGO != null)
				{
					BuildingInfoComponent treasuryInfoComponent = treasuryGO.GetComponent<BuildingInfoComponent>();
					if (treasuryInfoComponent != null)
					{
						BuildingVO treasuryVO = GameEntityModelReader.OwnActiveArea.GetConstruction(treasuryInfoComponent.BuildingToken);
						// A treasury still under construction neither moves the panel nor updates
						// the timer.
						if (!treasuryVO.IsUnderConstruction)
						{
							View.SetTarget(treasuryGO.transform);
							GetBuffsFromTreasuryGO(treasuryGO);
							isAbleToCollectTaxes = DoHousesExist();
						}
					}
				}
			}

			RefreshCollectButton();
		}
		
		/// <summary>
		/// Returns true at the first house xml name the own area reports as constructed; an empty
		/// name list gives false.
		/// </summary>
		private bool DoHousesExist()
		{
			for (int i = 0; i < View.HouseXmlNames.Length; i++)
			{
				if (GameEntityModelReader.OwnActiveArea.IsBuildingConstructed(View.HouseXmlNames[i]))
				{
					return true;
				}
			}

			return false;
		}

		private void GetBuffsFromTreasuryGO(GameObject treasuryGO)
		{
			BuildingInfoComponent treasuryInfoComponent = treasuryGO.GetComponent<BuildingInfoComponent>();

			if (treasuryInfoComponent != null)
			{
				BuildingVO treasuryVO = GameEntityModelReader.OwnActiveArea.GetConstruction(treasuryInfoComponent.BuildingToken);

				float collectionTime = GetCollectionTimeFromBuildingVO(treasuryVO);
				
				View.SetTimeUntilFull(collectionTime);

				// Example: collectionTime 7200 and collectionAmount 50 give collectionTimeDelta
				// round(2 * 50) = 100; with lastClickDeltaInSeconds 30 the elapsed time becomes 30
				// / 100 * 7200 = 2160.
				int collectionAmount = GameEntityModelReader.OwnActiveArea.GetIntValue(101100042);
				int collectionTimeDelta = CalculateCollectionAmount(collectionAmount, collectionTime);
				int lastClickDeltaInSeconds = GameEntityModelReader.OwnActiveArea.GetIntValue(1101000009);

				float elapsedTime = 0;

				if (collectionTimeDelta != 0)
				{
					float percentageComputed = (float)lastClickDeltaInSeconds / (float) collectionTimeDelta;
					elapsedTime = percentageComputed * collectionTime;
				}
				else
				{
					// An infinite elapsed time puts the view's timer past both its show and full
					// thresholds, so once collection is enabled the bubble appears already full.
					elapsedTime = Mathf.Infinity;
				}
							
				View.ResetTimer(elapsedTime);
			}
		}

		private void RefreshCollectButton()
		{
			View.CanShowButton(isAbleToCollectTaxes);
		}

		private void OnFeatureRestrictionsChanged(RestrictableFeature feature)
		{
			if (feature == RestrictableFeature.TaxCollection)
			{
				AttemptToGetTreasury();
			}
		}

		private void OnBuildingChanged(BuildingToken buildingToken)
		{
			AttemptToGetTreasury();
		}

		private void OnTaxCollectionResponse(int coins, int timeDelta)
		{
			View.TaxCollected(coins, timeDelta);	
		}

		private float GetCollectionTimeFromBuildingVO(BuildingVO building)
		{
			BuildingItemXmlNodeVo treasuryVo = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(building.XmlID);

			BuffXmlNodeVO buff;

			// Without this buff the method returns -1, which is then used both in
			// CalculateCollectionAmount and as the view's time until full.
			if (treasuryVo.TryGetBuffById(101100024, out buff))
			{
				return buff.Value;
			}

			return -1f;
		}
		
		private int GetSecondDeltaFromlastTaxClick(DateTime lastDateTimeTaxesClicked)
		{
			// Uses local time and truncates fractional seconds toward zero.
			int timeDeltaInSeconds = (int) (System.DateTime.Now - lastDateTimeTaxesClicked).TotalSeconds;
			return timeDeltaInSeconds;
		}
		
		public static int CalculateCollectionAmount(float taxesPerHour, float collectionTime)
		{
			// Scales an hourly rate to collectionTime seconds and rounds to the nearest int, e.g.
			// 1800 seconds at 10 per hour gives 5.
			return Mathf.RoundToInt((collectionTime / 3600) * taxesPerHour);
		}
	}
}

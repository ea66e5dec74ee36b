/*
 * Shows or hides the expansion obstacles found in the current kingdom background asset, based on
 * each obstacle's sector state. When the background asset changes, the obstacle list is rebuilt
 * from the asset's children and refreshed. Each UpdateGridSignal refreshes it again, and an
 * obstacle is shown only while its sector is Empty.
 */
using System.Collections;
using UnityEngine;
using com.elroria.warlands.gameplay.location.view.kingdom;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.location.components.expansion
{
	public class ExpansionObstacleViewController : AViewController
	{
		[SerializeField]
		[Header("Expansion obstacle controller")]
		private LocationKingdomAssetViewController assetController;

		private IAreaExpansionModel expansionModel;

		/// <summary>
		/// Starts empty, so grid updates that arrive before the first background asset do nothing.
		/// </summary>
		private ExpansionObstacleComponent[] obstacles = new ExpansionObstacleComponent[0];

		[Inject]
		public UpdateGridSignal UpdateGridSignal
		{
			private get;
			set;
		}

		protected override void OnSignalsRegister()
		{
			expansionModel = GameEntityModel.ActiveArea;
			UpdateGridSignal.AddListener(OnUpdateGridSignal);
		}

		protected override void OnDelegatesRegister()
		{
			assetController.AssetChanged += OnBackgroundAssetChanged;
		}

		protected override void OnDelegatesRemove()
		{
			assetController.AssetChanged -= OnBackgroundAssetChanged;
		}

		protected override void OnSignalsRemove()
		{
			UpdateGridSignal.RemoveListener(OnUpdateGridSignal);
		}

		private void OnUpdateGridSignal()
		{
			for (int i = 0; i < obstacles.Length; i++)
			{
				SectorState sectorState = expansionModel.GetSectorState(obstacles[i].SectorCoordinate);
				obstacles[i].gameObject.SetActive(sectorState == SectorState.Empty);
			}
		}

		private void OnBackgroundAssetChanged(LocationKingdomAssetComponent assetComponent)
		{
			obstacles = assetComponent.ExpansionObstacles.GetComponentsInChildren<ExpansionObstacleComponent>();
			// When no game entity model exists yet, the refresh waits one frame in the coroutine.
			if (GameEntityModel == null)
			{
				StartCoroutine(DelayedUpdateGrid());
			}
			else
			{
				OnUpdateGridSignal();
			}
		}

		private IEnumerator DelayedUpdateGrid()
		{
			yield return null;
			OnUpdateGridSignal();
		}
	}
}

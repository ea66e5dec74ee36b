using System.Collections.Generic;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.camera;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.expansion
{
	/// <summary>
	/// Shows the expansion arrows once an expansion is bought in the build menu: an arrow over the
	/// middle of each sector for each direction in which it may be opened next. A tap on an arrow asks
	/// for that expansion (with the bought expansion item) and hides the arrows again.
	/// </summary>
	public class ExpansionGOManager : ALocationGOManager
	{
		private readonly List<ExpansionArrowComponent> arrows = new List<ExpansionArrowComponent>();
		private int expansionXmlId;

		public IList<ExpansionArrowComponent> Arrows
		{
			get { return arrows; }
		}

		protected override void Start()
		{
			base.Start();
			EntryPoint.ShowExpansionArrowsSignal.AddListener(ShowArrows);
			EntryPoint.HideExpansionArrowsSignal.AddListener(HideArrows);
			// A building may still be selected when the arrows show, so the arrows take taps in
			// that state too.
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerDefault, Touches.SimpleTap, HandleTap);
			EntryPoint.InputManager.AddAction(ActionSet.SelectionViewManagerSelected, Touches.SimpleTap, HandleTap);
			EntryPoint.InputManager.SetDirty();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			EntryPoint.ShowExpansionArrowsSignal.RemoveListener(ShowArrows);
			EntryPoint.HideExpansionArrowsSignal.RemoveListener(HideArrows);
			EntryPoint.InputManager.RemoveAction(ActionSet.SelectionViewManagerDefault, Touches.SimpleTap, HandleTap);
			EntryPoint.InputManager.RemoveAction(ActionSet.SelectionViewManagerSelected, Touches.SimpleTap, HandleTap);
		}

		private void ShowArrows(int xmlId)
		{
			HideArrows();
			expansionXmlId = xmlId;
			LocationViewConfiguration config = GameConfigurations.Instance.LocationViewConfiguration;
			for (int x = 0; x < config.MaximumExpansions; x++)
			{
				for (int y = 0; y < config.MaximumExpansions; y++)
				{
					ExpansionDirection allowed = EntryPoint.ExpansionModel.GetAllowedExpensionDirection(x, y);
					foreach (ExpansionDirection direction in new[] { ExpansionDirection.Horizontal, ExpansionDirection.Vertical })
					{
						if ((allowed & direction) != 0)
							AddArrow(new IntVector2(x, y), direction, config.ExpansionSizeLong);
					}
				}
			}
		}

		private void AddArrow(IntVector2 sector, ExpansionDirection direction, int sectorSize)
		{
			ExpansionArrowComponent arrow = new GameObject("ExpansionArrow" + direction).AddComponent<ExpansionArrowComponent>();
			arrow.SectorPosition = sector;
			arrow.ExpansionDirection = direction;
			arrow.transform.SetParent(transform);
			arrow.transform.position = CoordinatesHelper.GridToWorldPosition(sector * sectorSize + new IntVector2(sectorSize / 2, sectorSize / 2));
			arrows.Add(arrow);
		}

		private void HideArrows()
		{
			foreach (ExpansionArrowComponent arrow in arrows)
			{
				Destroy(arrow.gameObject);
			}
			arrows.Clear();
		}

		private void HandleTap(Gesture gesture)
		{
			if (arrows.Count == 0 || gesture.fingerIndex > 0)
				return;
			foreach (RaycastHit hit in CameraTools.Raycast(GameCameraProviderReader.ActiveGameCamera, gesture.position))
			{
				ExpansionArrowComponent arrow = hit.transform.GetComponent<ExpansionArrowComponent>();
				if (arrow != null)
				{
					EntryPoint.AddExpansionRequestSignal.Dispatch(arrow.SectorPosition, arrow.ExpansionDirection, expansionXmlId);
					HideArrows();
					return;
				}
			}
		}
	}
}

/*
 * Builds world-space indicators by adding a UIWorldSpaceIndicator component to the panel's own
 * GameObject and pairing it with a cloned template widget. The castle indicator is clamped to an
 * ellipse and uses an arrow notch; hero indicators are clamped to screen borders and carry a child
 * Image holding the portrait. Each call adds another component and clone, so the caller keeps the
 * returned references for later updates. The panel also fades out once its fade-in counter drops
 * below zero.
 */
namespace com.elroria.warlands.gameplay.hud.view.WorldMapIndicatorPanel
{
	using com.elroria.warlands.gameplay.castle.vos;
	using com.elroria.warlands.gameplay.heroes;
	using com.elroria.warlands.gameplay.worldmap;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets;
	using com.elroria.warlands.uiWidgets.enums;
	using UnityEngine;
	using UnityEngine.UI;

	public class WorldMapIndicatorPanelView : APanelScreenView
	{
		/// <summary>
		/// Template objects cloned for every indicator; the clones are activated while the
		/// templates themselves are left as they are.
		/// </summary>
		[SerializeField]
		private RectTransform heroIndicatorRectTransform;
		[SerializeField]
		private RectTransform castleIndicatorRectTransform;
		[SerializeField]
		private RectTransform heroIndicatorPanel;

		/// <summary>
		/// Horizontal and vertical radii of the ellipse the castle indicator is clamped to, 450 and
		/// 600 by default.
		/// </summary>
		[SerializeField]
		private float horizontalCastleIndicatorRadius = 450;
		[SerializeField]
		private float verticalHCastleIndicatorRadius = 600;
		/// <summary>
		/// Border margin for hero indicators under Borders clamping, (10, 180) by default.
		/// </summary>
		[SerializeField]
		private Vector2 heroIndicatorBorder = new Vector2(10, 180);


		public GenericEvent CastleButtonClicked { get; set; }

		public UIWorldSpaceIndicator CreateCastleIndicator(CastleVO castleVO)
		{
			UIWorldSpaceIndicator worldIndicatorReferences = gameObject.AddComponent<UIWorldSpaceIndicator>();

			worldIndicatorReferences.TargetPosition = WorldMapHelper.HexCoordinateToUnityPosition(castleVO.Position, TilePositionType.Center);
			worldIndicatorReferences.ClampType = ClampType.Elliptical;
			worldIndicatorReferences.VerticalRadius = verticalHCastleIndicatorRadius;
			worldIndicatorReferences.Radius = horizontalCastleIndicatorRadius;

			GameObject indicatorObject = castleIndicatorRectTransform.gameObject;
			GameObject cloneIndicatorObject = Instantiate(indicatorObject);
			// Passing false keeps the clone's local layout values rather than preserving its world
			// position when reparenting.
			cloneIndicatorObject.transform.SetParent(gameObject.transform, false);
			cloneIndicatorObject.SetActive(true);
			worldIndicatorReferences.Indicator = cloneIndicatorObject.GetComponent<RectTransform>();

			// The castle template is expected to have a child named ArrowNotch; it is activated
			// and given to the indicator as its arrow.
			GameObject notchObject = cloneIndicatorObject.transform.FindChild("ArrowNotch").gameObject;
			if (notchObject != null)
			{
				notchObject.SetActive(true);
			}

			worldIndicatorReferences.ArrowNotch = notchObject.GetComponent<RectTransform>();

			return worldIndicatorReferences;
		}

		public UIWorldSpaceIndicator CreateHeroIndicator(HeroVO heroVO, Sprite heroPortrait)
		{
			UIWorldSpaceIndicator worldIndicatorReferences = gameObject.AddComponent<UIWorldSpaceIndicator>();

			worldIndicatorReferences.TargetPosition = WorldMapHelper.HexCoordinateToUnityPosition(heroVO.Position, TilePositionType.Center);
			worldIndicatorReferences.ClampType = ClampType.Borders;
			worldIndicatorReferences.Border = heroIndicatorBorder;

			GameObject indicatorObject = heroIndicatorRectTransform.gameObject;
			GameObject cloneIndicatorObject = Instantiate(indicatorObject);
			// Hero clones are parented under heroIndicatorPanel, whereas the castle clone goes
			// under the view's own transform.
			cloneIndicatorObject.transform.SetParent(heroIndicatorPanel, false);
			cloneIndicatorObject.SetActive(true);

			// Each call creates a new child GameObject with an Image showing the given portrait
			// inside the cloned indicator.
			var portraitGameObject = new GameObject();
			var imageComponent = portraitGameObject.AddComponent<Image>();
			imageComponent.sprite = heroPortrait;
			portraitGameObject.transform.SetParent(cloneIndicatorObject.transform, false);

			worldIndicatorReferences.Indicator = cloneIndicatorObject.GetComponent<RectTransform>();

			return worldIndicatorReferences;
		}

		protected override void CheckForFading()
		{
			// Each call subtracts the frame's delta time from the inherited counter. With one call
			// per frame, a counter of 3 drops below zero after just over 3 seconds, and every call
			// after that calls FadeOut.
			float counterDelta = Time.deltaTime;
			counterToFadeIn = counterToFadeIn - counterDelta;
			if (counterToFadeIn < 0)
			{
				FadeOut();
			}
		}

		public void OnCastleButtonClicked()
		{
			CastleButtonClicked.Fire();
		}
	}
}

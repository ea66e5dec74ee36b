using System.Collections.Generic;
using com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel
{
	/// <summary>
	/// The HUD list of running productions: one row per item, rebuilt on each SetData and counted
	/// down each frame; the panel can be expanded and collapsed and sits elsewhere on the world
	/// map than in the castle.
	/// </summary>
	public class HUDProductionPanelView : APanelScreenView
	{
		[SerializeField]
		private ProductionPanelSpriteConfigVO spriteConfig;

		[SerializeField]
		private ProductionPanelTexIdConfigVO textConfig;

		[SerializeField]
		private Transform itemList;

		[SerializeField]
		private HUDProductionPanelItemComponent itemTemplate;

		[SerializeField]
		private RectTransform content;

		[SerializeField]
		private Vector2 castlePosition;

		[SerializeField]
		private Vector2 worldmapPosition;

		private readonly List<HUDProductionPanelItemComponent> items = new List<HUDProductionPanelItemComponent>();
		private bool expanded;

		public event GenericEvent<IProgressTrackingVOReader> SkipClicked;
		public event GenericEvent<bool> ExpansionChangedHandler;

		public ProductionPanelSpriteConfigVO SpriteConfig { get { return spriteConfig; } }

		public ProductionPanelTexIdConfigVO TextConfig { get { return textConfig; } }

		/// <summary>
		/// The row template only serves as the source of the rows.
		/// </summary>
		public void Init()
		{
			itemTemplate.gameObject.SetActive(false);
		}

		public void PositionView(bool onWorldmap)
		{
			content.anchoredPosition = onWorldmap ? worldmapPosition : castlePosition;
		}

		public void SetData(List<ProductionItemVO> data)
		{
			foreach (HUDProductionPanelItemComponent item in items)
			{
				Destroy(item.gameObject);
			}
			items.Clear();

			foreach (ProductionItemVO itemVO in data)
			{
				HUDProductionPanelItemComponent item = Instantiate(itemTemplate, itemList, false);
				item.gameObject.SetActive(true);
				item.SetUp(itemVO);
				item.SkipPressed += OnSkipPressed;
				items.Add(item);
			}
		}

		public override void Update()
		{
			base.Update();
			foreach (HUDProductionPanelItemComponent item in items)
			{
				item.DoUpdate();
			}
		}

		public void UI_OnExpandClicked()
		{
			expanded = !expanded;
			ExpansionChangedHandler.Fire(expanded);
		}

		private void OnSkipPressed(IProgressTrackingVOReader track)
		{
			SkipClicked.Fire(track);
		}
	}
}

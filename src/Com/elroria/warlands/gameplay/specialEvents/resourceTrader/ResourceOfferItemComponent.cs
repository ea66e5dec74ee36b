/*
 * Button for one resource offer that exposes its labels and image. A click raises
 * ItemClickedEventHandler with ID, so one handler can serve many items.
 */
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
	public class ResourceOfferItemComponent : Button
	{
		#region Inspector properties

		[SerializeField] private UILocalizeText titleText;
		[SerializeField] private Text costText;
		[SerializeField] private Text amountText;
		[SerializeField] private Image rewardImage;

		#endregion

		#region Public properties

		public int ID { get; set; }
		public GenericEvent<int> ItemClickedEventHandler { get; set; }

		public Text CostText { get { return this.costText; } }
		public Text AmountText { get { return this.amountText; } }
		public Image RewardImage { get { return this.rewardImage; } }
		public UILocalizeText TitleText { get { return this.titleText; } }

		#endregion

		#region Public methods

		public void UI_OnClick()
		{
			// ID should be assigned before any click so that the shared handler can tell items
			// apart.
			this.ItemClickedEventHandler.Fire(this.ID);
		}

		#endregion
	}
}

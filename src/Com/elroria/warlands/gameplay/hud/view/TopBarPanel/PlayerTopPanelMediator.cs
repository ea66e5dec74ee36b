/*
 * Keeps the player's top bar in step with the own player entity and the happiness model. On open
 * it wires the view's three click events to dialog-opening signals and subscribes to inventory,
 * happiness and VIP update signals. It then pushes the current happiness, VIP and honor values
 * once, so the panel is filled before any signal arrives. On close it clears the click events and
 * removes the same three listeners, so each subscription made in OnOpen has a matching removal.
 * Inventory updates are filtered down to the single honor item id; any other id leaves the view
 * untouched.
 */
namespace com.elroria.warlands.gameplay.hud.view.TopBarPanel
{
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.gameEntity.signals;
	using com.elroria.warlands.gameplay.happiness;
	using com.elroria.warlands.gameplay.header;
	using com.elroria.warlands.gameplay.reputation.enums;
	using com.elroria.warlands.gameplay.reputation.signal;
	using com.elroria.warlands.gameplay.vip;
	using com.elroria.warlands.startup.signal;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;

	/// <summary>
	/// Relies on Player Entity is updated, including Inventory
	/// </summary>
	public class PlayerTopPanelMediator : APanelMediator<PlayerTopPanelView>
	{
		/// <summary>
		/// Inventory item id whose integer value on the own player is shown as honor; it is the
		/// only id UpdateInventory reacts to.
		/// </summary>
		private const int HonorXmlId = 101100124;

		[Inject]
		public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }
		
		[Inject]
		public HappinessUpdatedSignal HappinessUpdatedSignal { private get; set; }
		
		[Inject]
		public VipUpdatedSignal VipUpdatedSignal { private get; set; }
		
		[Inject]
		public HappinessModel HappinessModel { private get; set; }

		[Inject]
		public LevelLoadedSignal LevelLoadedSignal { private get; set; }
		
		[Inject]
		public OpenReputationDialogSignal OpenReputationDialogSignal { private get; set; }

		protected override void OnOpen()
		{
			View.HappinessClicked = new GenericEvent(OnHappinessClicked);
			View.HonorClicked = new GenericEvent(OnHonorClicked);
			View.VipClicked = new GenericEvent(OnVipClicked);
			
			InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
			HappinessUpdatedSignal.AddListener(HandleHappinessUpdated);
			VipUpdatedSignal.AddListener(UpdateVip);

			UpdateHappiness();
			UpdateVip();

			// Goes through the same filtered path as signal updates, so the initial honor value is
			// read exactly as later changes are.
			UpdateInventory(HonorXmlId);
		}


		protected override void OnClose()
		{
			View.HappinessClicked = null;
			View.HonorClicked = null;
			View.VipClicked = null;
			InventoryUpdatedSignal.RemoveListener(OnInventoryUpdated);
			HappinessUpdatedSignal.RemoveListener(HandleHappinessUpdated);
			VipUpdatedSignal.RemoveListener(UpdateVip);
		}

		/// <summary>
		/// previousValue and the entity argument are not used; the value is re-read from the own
		/// player by id.
		/// </summary>
		private void OnInventoryUpdated(int xmlId, double previousValue, AGameEntity gameEntity)
		{
			UpdateInventory(xmlId);
		}

		private void UpdateInventory(int xmlId)
		{
			if (xmlId == HonorXmlId)
			{
				View.HonorLevel = GameEntityModel.OwnPlayer.GetIntValue(HonorXmlId);
			}
		}

		private void HandleHappinessUpdated(HappinessVO obj)
		{
			UpdateHappiness();
		}

		private void UpdateHappiness()
		{
			View.HappinessPercentage = HappinessModel.HappinessInformation.HappinessPercent;
		}
		
		/// <summary>
		/// Returns without touching the view while the model has no own player. Otherwise it
		/// recomputes the level from points before reading it, so the shown level follows the
		/// current point total. The timestamp and duration go to the view, which recomputes the
		/// countdown each frame.
		/// </summary>
		private void UpdateVip()
		{
			var player = GameEntityModel.OwnPlayer;
			if (player == null)
			{
				return;
			}
			player.UpdateVipLevelBasedOnPoints();
			View.VipLevel = player.CurrentVipLevelXmlNodeVo.Level;
			View.SetVipTime(player.LastVipUpdateTimeStamp, player.VipDuration);
		}

		private void OnHonorClicked()
		{
			OpenReputationDialogSignal.Dispatch(ReputationType.Undefined);
		}
		
		private void OnHappinessClicked()
		{
			// Both the happiness and VIP dialogs are opened with ForceForeground priority and the
			// "Default" variant of their screen.
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("HappinessDialog", "Default")), DialogPriority.ForceForeground);
		}

		private void OnVipClicked()
		{
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("VIPDialog", "Default")), DialogPriority.ForceForeground);
		}
	}
}

/*
 * Drives the shield-of-peace dialog. It shows the selected kingdom's remaining attack protection
 * and defence state, builds a buy button for each qualifying event package, and sends a
 * buy-protection-time request to the server once the cost check passes. Null properties give the
 * list view with buy buttons. Non-null properties give a detail view that warns before buying
 * while protection is still running. Signal listeners and view events are hooked in OnOpen and
 * released in OnClose, and every signal handler ends in UpdateKingdomData to refresh the shown
 * time and defence flag.
 */
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.signal;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
	public class ShieldOfPeaceDialogMediator : ADialogMediator<ShieldOfPeaceDialogView, ShieldOfPeaceDialogPropertiesVO>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }
		
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }
		
		[Inject]
		public CostChecker CostChecker { private get; set; }
		
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }
		
		[Inject]
		public SwitchToKingdomSignal KingdomSwitchedSignal { private get; set; }
		
		[Inject]
		public AttackWarningModel AttackWarningModel { private get; set; }
		
		[Inject]
		public AttackProtectionUpdatedSignal AttackProtectionUpdatedSignal { private get; set; }
		
		[Inject]
		public BattleStartedSignal BattleStartedSignal { private get; set; }
		
		[Inject]
		public MessagesUpdatedSignal MessagesUpdatedSignal { private get; set; }
		
		/// <summary>
		/// Runs whenever the dialog properties change, and buy buttons are rebuilt only in the list
		/// view. SelectedKingdomType is set first because IsDefending and UpdateKingdomData both
		/// read it from the view.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
			View.SelectedKingdomType = GameEntityModel.CurrentKingdomType;
			bool isDetailView = CurrentProperties != null;
			View.IsPlayerDefending = IsDefending();
			View.Setup(CurrentProperties);

			if (!isDetailView)
			{
				CreateBuyButtons();
			}

			UpdateKingdomData();
		}

		protected override void OnOpen()
		{
			KingdomSwitchedSignal.AddListener(OnKingdomSwitched);
			AttackProtectionUpdatedSignal.AddListener(OnAttackProtectionUpdated);
			BattleStartedSignal.AddListener(OnBattleStarted);
			MessagesUpdatedSignal.AddListener(OnMessageReceived);
			View.ConfirmBuyClickedEvent += OnConfirmBuyClicked;
			View.OnKingdomButtonClickedEvent += OnKingdomButtonClicked;
		}

		protected override void OnClose()
		{
			KingdomSwitchedSignal.RemoveListener(OnKingdomSwitched);
			AttackProtectionUpdatedSignal.RemoveListener(OnAttackProtectionUpdated);
			BattleStartedSignal.RemoveListener(OnBattleStarted);
			MessagesUpdatedSignal.RemoveListener(OnMessageReceived);
			// Assigning null drops every subscriber to these view events, not only the two added
			// in OnOpen.
			View.ConfirmBuyClickedEvent = null;
			View.OnKingdomButtonClickedEvent = null;
		}

		private void CreateBuyButtons()
		{
			// Old buttons are destroyed first so repeated property updates don't stack duplicates.
			View.ClearShieldBuyButtons();
			var packages = BalancingXmlModel.GetItemVOs<EventPackageXmlNodeVO>();

			for (var propertyIndex = 0; propertyIndex < packages.Count; propertyIndex++)
			{

				var package = packages[propertyIndex];
				var reward = package.RewardXmlNodeVO;
				var costs = package.CostXmlNodeVO;

				// A package gets a button only if it has both a reward and a cost and its reward
				// XmlID equals this fixed ID. Every other package in the balancing data is
				// skipped.
				if (reward == null || costs == null || reward.XmlID != 101100224)
				{
					continue;
				}

				// package, packageID and costs are declared inside the loop body, so each click
				// closure captures its own package rather than the last one iterated.
				var packageID = package.Id;
				var buyButton = View.AddShieldBuyButton(package);

				buyButton.ClickAction = delegate
				{
					// Protection time is read at click time for the currently selected kingdom.
					// Example: 1800 s left against the default 1800 s threshold opens the detail
					// warning dialog, while 1799 s goes straight to the cost check and purchase.
					if (GetProtectionTime(View.SelectedKingdomType) >= View.ShowWarningThresholdSeconds)
					{
						var properties = new ShieldOfPeaceDialogPropertiesVO
						{
							PackageToBuy = package,
							KingdomType = View.SelectedKingdomType
						};

						// The detail dialog's screen identifier is keyed by the package id.
						OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ShieldOfPeaceDialog", packageID.ToString()), properties), DialogPriority.ForceForeground);
					}
					else
					{
						CostChecker.Attempt(costs, delegate { BuyShieldOfPeace(packageID); });
					}
					
				};
			}
		}

		/// <summary>
		/// Sends the purchase for the area of the currently selected kingdom, then closes this
		/// dialog.
		/// </summary>
		private void BuyShieldOfPeace(int packageID)
		{
			var area = GameEntityModel.GetAreaForKingdom(View.SelectedKingdomType);

			var buyPackageRequest = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area.RequestBuyProtectionTimeNetwork
			{
				AreaID = area.GameEntityToken.EntityId,
				PackageID = packageID
			};

			SendServerMessageSignal.Dispatch(Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType.BuyProtectionTime, buyPackageRequest, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
			RequestClose();
		}

		private void UpdateKingdomData()
		{
			// If the player doesn't have more kingdoms, you need to hide the kingdom symbol
			View.UpdateKingdom(View.SelectedKingdomType, GameEntityModel.OwnPlayer.HasMoreKingdoms);
			// The view's setter calls UpdateProtectionTime, so this also re-evaluates which buy
			// buttons are enabled.
			View.CurrentProtectionTime = GetProtectionTime(View.SelectedKingdomType);
			View.IsPlayerDefending = IsDefending();
		}

		/// <summary>
		/// Returns the seconds of protection left, clamped at 0, and a kingdom without an area also
		/// gives 0. Example: a timestamp of 5000 with 3200 s since startup gives 1800.
		/// </summary>
		private float GetProtectionTime(KingdomType kingdomType)
		{
			var realTimeSinceStartup = TimeUtil.RealTimeSinceStartup;
			var ourArea = GameEntityModel.GetAreaForKingdom(kingdomType);

			if (ourArea != null)
			{
				return UnityEngine.Mathf.Max(ourArea.AttackProtectionTimeStamp - realTimeSinceStartup, 0);
			}

			return 0;
		}

		/// <summary>
		/// True only if the own player has at least one defence and some warning entry in the
		/// selected kingdom is an own castle defending. When the count is zero, the loop is
		/// skipped.
		/// </summary>
		private bool IsDefending()
		{
			if (AttackWarningModel.AmountDefensesOfOwnPlayer > 0)
			{
				foreach (WarningEntryVO warningEntryVO in AttackWarningModel)
				{
					if (warningEntryVO.KingdomType == View.SelectedKingdomType && warningEntryVO.IsOwnCastleDefending())
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Confirm handler of the detail view. The cost check runs on the stored package and buys
		/// on success, and the close dispatch for the default shield dialog screen runs whether or
		/// not the check passes.
		/// </summary>
		private void OnConfirmBuyClicked()
		{
			if (CurrentProperties != null && CurrentProperties.PackageToBuy != null)
			{
				var package = CurrentProperties.PackageToBuy;
				var costs = package.CostXmlNodeVO;

				CostChecker.Attempt(costs, delegate { BuyShieldOfPeace(package.Id); });
				CloseDialogSignal.Dispatch(new ScreenIdentifier("ShieldOfPeaceDialog", "Default"));
			}
		}

		private void OnKingdomSwitched(KingdomType kingdomType)
		{
			View.SelectedKingdomType = kingdomType;
			UpdateKingdomData();
		}

		private void OnKingdomButtonClicked()
		{
			var properties = new KingdomChooseWindowPropertiesVO()
			{
				KingdomChooseDialogType = KingdomChooseDialogType.OnlyUnlocked
			};

			// The chooser lists only unlocked kingdoms.
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("KingdomChooseDialog", "Default"), properties), DialogPriority.ForceForeground);
		}

		private void OnAttackProtectionUpdated()
		{
			UpdateKingdomData();
		}

		/// <summary>
		/// Refreshes only when the started battle has the own castle defending, since only that can
		/// change IsPlayerDefending.
		/// </summary>
		private void OnBattleStarted(int battleID)
		{
			WarningEntryVO affectedBattle;
			AttackWarningModel.GetByBattleId(battleID, out affectedBattle);

			if (affectedBattle.IsOwnCastleDefending())
			{
				UpdateKingdomData();
			}
		}

		private void OnMessageReceived()
		{
			UpdateKingdomData();
		}
	}
}

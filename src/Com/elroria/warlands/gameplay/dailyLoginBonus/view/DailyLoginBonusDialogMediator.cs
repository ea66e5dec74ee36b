using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
using com.elroria.warlands.gameplay.dailyLoginBonus.consts;
using com.elroria.warlands.gameplay.dailyLoginBonus.vos;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.view
{
	/// <summary>
	/// Mediator for the Daily Login Bonus dialog
	/// </summary>
	public class DailyLoginBonusDialogMediator : ADialogMediator<DailyLoginBonusDialogView, DailyLoginBonusScreenPropertiesVO>
	{
		// Reward set to show (if any)
		DailyLoginBonusRewardSetXmlNodeVO rewardSet;

		#region Public Properties
		/// <summary>
		/// Injected properties expose no getter outside this class.
		/// </summary>
		[Inject]
		public BalancingXmlModel BalancingXmlModel
		{
			private get;
			set;
		}

		[Inject]
		public GenericRewardFactory GenericRewardFactory
		{
			private get;
			set;
		}

		[Inject]
		public ShowToastSignal ShowToastSignal
		{
			private get;
			set;
		}
		#endregion

		#region Protected Methods
		// Close the main Daily Login Bonus dialog when OnCloseSignal is executed
		protected override void OnClose ()
		{
			// Unregister from Dialog-specific things when the Daily Login Bonus dialog is not visible

			// Event when the user claims daily login bonus rewards
			View.CollectRewardsClickedEvent -= OnCollectRewardsClicked;
		}

		// Open the main Daily Login Bonus dialog when the OnOpenSignal is executed
		protected override void OnOpen ()
		{
			// Register to all Dialog-specific things when the Daily Login Bonus dialog is visible

			// Event when the user claims daily login bonus rewards
			View.CollectRewardsClickedEvent += OnCollectRewardsClicked;
		}

		// Set up the Daily Login Bonus dialog when the OnDialogPropertiesUpdate is executed
		protected override void OnDialogPropertiesUpdate ()
		{
			// Would it lead to any errors if we continue?
			if(TryPrepareData())
			{
				// Setup everything else now
				View.Setup(rewardSet, CurrentProperties.Day, GenericRewardFactory);
			}
			else
			{
				// We can't continue this flow, close the dialog!
				RequestClose();
			}
		}

		// Try preparing up the data, prohibit from any errors, return false on fatal error
		bool TryPrepareData()
		{
			// Do we have dialog properties? (additional day and reward set XML ID)
			if(CurrentProperties == null)
			{
				// Kill the flow, shouldn't happen
				return false;
			}

			// Make sure the day is valid
			if(CurrentProperties.Day < DailyLoginBonusConstants.DayMin || CurrentProperties.Day > DailyLoginBonusConstants.DayMax)
			{
				// Day is invalid, kill the flow, shouldn't happen
				return false;
			}

			// Fetch the reward set the dialog uses, grab from BalancingXmlModel
			rewardSet = BalancingXmlModel.GetItemVO<DailyLoginBonusRewardSetXmlNodeVO>(CurrentProperties.RewardSetXmlID);

			// Is the Reward set found?
			if(rewardSet == null)
			{
				// Not found! Stop right here
				return false;
			}

			// Everything's good, continue!
			return true;
		}
		#endregion

		#region Event Handlers
		// When the user click the button to claim daily login bonus rewards, close the dialog, show toast!
		void OnCollectRewardsClicked()
		{
			// Request the dialog to close, nothing else to see here!
			RequestClose();

			// Show toast
			ShowToast();
		}

		// Actually show the toast, display the reward and description if applicable
		void ShowToast()
		{
			// Doesn't happen, but just in case.

			// Reward set doesn't exist, there's nothing to toast!
			if(rewardSet == null)
			{
				// Returns without a toast when no reward set was loaded.
				return;
			}

			// Get reward corresponding to currently highlighted day
			LoginBonusRewardXmlNodeVO rewardForCurrentDay = rewardSet.GetRewardForDay(CurrentProperties.Day);

			// The reward returned is null! Big bad problem!
			if(rewardForCurrentDay == null)
			{
				// No toast is shown when this day has no reward.
				return;
			}

			// Grab title
			string title = Localize.Text(View.ToastTitle);

			// And localized reward name - so it actually says this instead of 1341332 or x1
			string rewardText = GenericRewardFactory.GetLocalizedRewardName(rewardForCurrentDay.XmlID);

			// Build the toast!
			ToastVO toastData = new ToastVO(title, rewardText, ToastIconType.DailyLogin, KingdomType.Limbo, null);

			// Tell the toast system to fire up the toast!
			ShowToastSignal.Dispatch(toastData);
		}
		#endregion

	}
}

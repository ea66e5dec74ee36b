/*
 * Base command for honor and fear changes that shows a toast only when the player's reputation
 * level has dropped. The injected PreviousValue is the earlier reputation amount, which the
 * subclass's provider turns into a level. The subclass reads the current level from balancing data
 * and supplies the title text and icon.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.reputation.controller
{
	public abstract class ReputationItemValueChangedCommand : Command
    {
		[Inject]
		public double PreviousValue { get; set; }

		[Inject]
		public ShowToastSignal ShowToastSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { get; set; }
		
		protected string titleTextId;
		protected string levelTextId = "general_level";
		protected ToastIconType toastIconType;
		protected abstract int GetCurrentLevel();

		public abstract void InitializeTextsAndIcon();

		public abstract IReputationLevelItemVOProvider ReputationLevelItemVOProvider
		{
			get;
		}

		public override void Execute()
		{
			// Without player data there is nothing to compare, so no toast is shown.
			if (GameEntityModel.OwnPlayer.PlayerData != null)
			{
				int currentLevel = this.GetCurrentLevel();
				int previousLevel = this.ReputationLevelItemVOProvider.GetLevelByReputation((int)PreviousValue);

				// Example: the previous amount maps to level 5 and the current level is 4, so the
				// toast shows level 4. An equal or higher level shows nothing.
				if (currentLevel < previousLevel)
				{
					// The texts are set only here, so this call must come before
					// ShowRankLostToast.
					InitializeTextsAndIcon();
					ShowRankLostToast(currentLevel);
				}
			}
		}

		private void ShowRankLostToast(int newLevelItemId)
		{
			// The level line is localized with {LEVEL} replaced by the localized level number
			// passed in.
			ShowToastSignal.Dispatch(new ToastVO(Localize.Text(titleTextId), Localize.Text(levelTextId, new System.Collections.Hashtable
			{
				{
					"{LEVEL}",
					Localize.Number(newLevelItemId)
				}
			}), toastIconType));
		}
	}
}

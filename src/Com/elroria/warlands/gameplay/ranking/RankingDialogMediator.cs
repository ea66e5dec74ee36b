/*
 * Connects the ranking dialog to both ranking models: on close it empties their tables, and on a
 * properties update it switches the view to the requested ranking tab.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.ranking
{
	public class RankingDialogMediator : ATabbedDialogMediator<RankingDialogView , RankingScreenPropertiesVO>
	{
		[Inject]
		public AllianceRankingModel AllianceRankingModel{private get;set;}
		
		[Inject]
		public PlayerRankingModel PlayerRankingModel{private get;set;}
		
		public RankingDialogMediator()
		{

		}

		protected override void OnDialogOpen()
		{

		}

		protected override void OnDialogClose()
		{
			AllianceRankingModel.ClearRanking();
			PlayerRankingModel.ClearRanking();
		}
		protected override void OnTabbedDialogPropertiesUpdate()
		{
			if(CurrentProperties != null)
			{
				// The tab index is the RankingType's integer value. Absent properties turn off the
				// points-event mode.
				View.ChangeTab((int)CurrentProperties.ShowRankingType);

				View.IsPointsEventRanking = CurrentProperties.ShowRankingType == RankingType.PointsEvent || CurrentProperties.ShowRankingType == RankingType.PointsEventAlliance;
			}
			else
			{
				View.IsPointsEventRanking = false;
			}
		}
	}
}

using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.hud.view.BottomMenuPanel
{
	/// <summary>
	/// Opens what the bottom menu leads to: the world map of the current kingdom, the build menu
	/// (on its last tab), the mailbox, the rankings, and the own alliance's info dialog (nothing
	/// without an alliance, as the HUD alliance panel).
	/// </summary>
	public class BottomMenuPanelMediator : APanelMediator<BottomMenuPanelView>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SwitchSceneSignal SwitchSceneSignal { private get; set; }

		[Inject]
		public OpenAllianceInfoDialogSignal OpenAllianceInfoDialogSignal { private get; set; }

		protected override void OnOpen()
		{
			View.WorldMapClicked += OnWorldMapClicked;
			View.BuildMenuClicked += OnBuildMenuClicked;
			View.MessagesClicked += OnMessagesClicked;
			View.RankingClicked += OnRankingClicked;
			View.AllianceClicked += OnAllianceClicked;
		}

		protected override void OnClose()
		{
			View.WorldMapClicked -= OnWorldMapClicked;
			View.BuildMenuClicked -= OnBuildMenuClicked;
			View.MessagesClicked -= OnMessagesClicked;
			View.RankingClicked -= OnRankingClicked;
			View.AllianceClicked -= OnAllianceClicked;
		}

		private void OnWorldMapClicked()
		{
			SwitchSceneSignal.Dispatch(GameEntityModelReader.CurrentKingdomType);
		}

		private void OnBuildMenuClicked()
		{
			Open(DialogConstants.BuildMenuDialog);
		}

		private void OnMessagesClicked()
		{
			Open(DialogConstants.MessagesDialog);
		}

		private void OnRankingClicked()
		{
			Open(DialogConstants.RankingDialog);
		}

		private void OnAllianceClicked()
		{
			if (GameEntityModelReader.OwnAlliance != null)
			{
				OpenAllianceInfoDialogSignal.Dispatch(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId, AllianceTabType.None);
			}
		}

		private void Open(string assetId)
		{
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(assetId, "Default")), DialogPriority.ForceForeground);
		}
	}
}

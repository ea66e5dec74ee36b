/*
 * Keeps the alliance help badge showing the number of pending help requests. It renders once on
 * open and again on each of four alliance help signals (accepted, removed, asked, full update);
 * each handler ignores its payload and recounts from the model. Without an own alliance the count
 * is forced to 0. The button opens the alliance info dialog on the Help tab, and does nothing when
 * the player has no alliance. OnClose removes the same five listeners OnOpen adds.
 */
namespace com.elroria.warlands.gameplay.hud.view.alliancePanel
{
	using com.elroria.warlands.gameplay.alliance.allianceHelp;
	using com.elroria.warlands.gameplay.alliance.signals.request;
	using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.uiSystem;

	public class AlliancePanelMediator : APanelMediator<AlliancePanelView>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public OpenAllianceInfoDialogSignal OpenAllianceInfoDialogSignal { private get; set; }

		[Inject]
		public AllianceHelpModel AllianceHelpModel { private get; set; }

		[Inject]
		public AllianceHelpAcceptedSignal AllianceHelpAcceptedSignal { private get; set; }

		[Inject]
		public AllianceHelpRemovedResponseSignal AllianceHelpRemovedResponseSignal { private get; set; }

		[Inject]
		public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal {private get;set;}

		[Inject]
		public AllianceHelpFullUpdateSignal AllianceHelpFullUpdateSignal {private get;set;}


		protected override void OnOpen()
		{
			// Rendered before subscribing, so the badge reflects the model's current count as soon
			// as the panel opens.
			DisplayAllianceHelpInfo();
			View.AllianceHelpButtonClicked.AddListener(OnAllianceHelpButtonClicked);
			AllianceHelpAcceptedSignal.AddListener(OnAllianceHelpUpdated);
			AllianceHelpRemovedResponseSignal.AddListener(OnAllianceHelpRemoved);
			AllianceHelpAskResponseSignal.AddListener(OnAllianceHelpAsked);
			AllianceHelpFullUpdateSignal.AddListener(OnAllianceHelpFullUpdate);
		}

		protected override void OnClose()
		{
			View.AllianceHelpButtonClicked.RemoveListener(OnAllianceHelpButtonClicked);
			AllianceHelpAcceptedSignal.RemoveListener(OnAllianceHelpUpdated);
			AllianceHelpRemovedResponseSignal.RemoveListener(OnAllianceHelpRemoved);
			AllianceHelpAskResponseSignal.RemoveListener(OnAllianceHelpAsked);
			AllianceHelpFullUpdateSignal.RemoveListener(OnAllianceHelpFullUpdate);
		}

		private void OnAllianceHelpAsked()
		{
			DisplayAllianceHelpInfo();
		}

		private void OnAllianceHelpFullUpdate()
		{
			DisplayAllianceHelpInfo();
		}

		private void OnAllianceHelpRemoved(int helpId)
		{
			DisplayAllianceHelpInfo();
		}

		private void OnAllianceHelpUpdated(AllianceHelpVO helpVO)
		{
			DisplayAllianceHelpInfo();
		}

		private void DisplayAllianceHelpInfo()
		{
			// With no own alliance the count is 0, which makes the view hide itself.
			int amount = GameEntityModelReader.OwnAlliance != null ? AllianceHelpModel.AmountOfPendingAllianceHelps() : 0;
			View.DisplayAllianceHelpInfo(amount);
		}

		private void OnAllianceHelpButtonClicked()
		{
			if (GameEntityModelReader.OwnAlliance != null)
			{
				// Opens the dialog for the own alliance's entity id with the Help tab selected.
				OpenAllianceInfoDialogSignal.Dispatch(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId, AllianceTabType.Help);
			}

		}

	}
}

/*
 * Mediator of the tabbed alliance info dialog. It decides which tabs exist and which one is
 * active, depending on whether the shown alliance is the player's own. That choice is rebuilt
 * whenever the dialog properties update and, while the dialog is open, whenever
 * ChangedAllianceSignal fires; the listener is added on open and removed on close.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.gameEntity.model;
using AllianceTabType = com.elroria.warlands.gameplay.alliance.view.allianceInfo.AllianceTabType;
using AllianceDialogPropertiesVO = com.elroria.warlands.gameplay.alliance.vo.AllianceDialogPropertiesVO;
using com.elroria.warlands.gameplay.alliance.vo;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceInfoDialogMediator : ATabbedDialogMediator<AllianceInfoDialogView, AllianceDialogPropertiesVO>
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal { private get; set; }

        [Inject]
        public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

        protected override void OnDialogOpen()
        {
            ChangedAllianceSignal.AddListener(HandleChangedAlliance);
        }

        protected override void OnDialogClose()
        {
            ChangedAllianceSignal.RemoveListener(HandleChangedAlliance);
        }

        private void HandleChangedAlliance(int allianceId)
        {
            UpdateTabState();
        }

        protected override void OnTabbedDialogPropertiesUpdate()
        {
            UpdateTabState();
        }

        /// <summary>
        /// Reads the alliance fresh from AlliancesModel by the id in the properties and takes the
        /// title from it. Tab accessibility is set before InitTabs and ChangeTab run, so both see
        /// the final set of shown tabs.
        /// </summary>
        private void UpdateTabState()
        {
            AllianceVO allianceVO = AlliancesModel.GetAlliance(CurrentProperties.AllianceVO.AllianceID);
            View.SetTitle(allianceVO.Name);

            // The requested tab is used unless it is None, which falls back to the tab type with
            // value 0. For example, TabTopOpen None opens tab 0, and Storage opens Storage. The
            // else branch below overrides this choice.
            AllianceTabType newActiveTabType = CurrentProperties.TabTopOpen == AllianceTabType.None ? (AllianceTabType)0 : CurrentProperties.TabTopOpen;
            if (GameEntityModelReader.OwnAlliance != null && allianceVO.AllianceID == GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId)
            {
                View.ShowTab(AllianceTabType.OverviewForMembers);
                View.HideTab(AllianceTabType.OverviewForBeholders);
                View.ShowTab(AllianceTabType.Management);
                View.ShowTab(AllianceTabType.Storage);
                View.ShowTab(AllianceTabType.Research);
                View.ShowTab(AllianceTabType.Help);
            }
            else
            {
                // When the shown alliance is not the player's own, the dialog opens on
                // OverviewForBeholders whatever tab was requested, and the member-only tabs are
                // hidden.
                View.ShowTab(AllianceTabType.OverviewForBeholders);
                View.HideTab(AllianceTabType.OverviewForMembers);
                newActiveTabType = AllianceTabType.OverviewForBeholders;
                View.HideTab(AllianceTabType.Management);
                View.HideTab(AllianceTabType.Storage);
                View.HideTab(AllianceTabType.Research);
                View.HideTab(AllianceTabType.Help);
            }

            View.InitTabs();
            View.ChangeTab((int)newActiveTabType);
        }
    }
}

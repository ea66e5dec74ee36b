/*
 * Base mediator for alliance dialog tabs. On open it listens for alliance data updates, loads the
 * alliance named in the dialog properties from AlliancesModel, passes it to InitTabHook and then
 * calls OnOpenHook. When data for the shown alliance changes, the same load and hook run again.
 * Subclasses therefore rebuild content in InitTabHook, subscribe view events in OnOpenHook and
 * undo them in OnCloseHook; the lifecycle methods themselves are sealed.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling.signal;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AAllianceTabMediator<TView> : ATabMediator<TView, AllianceDialogPropertiesVO> where TView : AAllianceTabView
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { protected get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { protected get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { protected get; set; }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal { private get; set; }

        /// <summary>
        /// Alliance id from the last InitTab. Update signals carrying any other id are ignored.
        /// </summary>
        protected int shownAllianceID;
        protected AllianceVO allianceVO;

        protected sealed override void OnOpen()
        {
            AllianceDataUpdatedSignal.AddListener(OnAllianceDataUpdated);
            InitTab();
            OnOpenHook();
        }

        protected virtual void OnOpenHook()
        {

        }

        /// <summary>
        /// Sealed and empty, so a properties update does not reload the tab.
        /// </summary>
        protected sealed override void OnDialogPropertiesUpdate()
        {

        }

        protected sealed override void OnClose()
        {
            AllianceDataUpdatedSignal.RemoveListener(OnAllianceDataUpdated);
            OnCloseHook();
        }

        protected virtual void OnCloseHook()
        {

        }

        private void OnAllianceDataUpdated(int allianceID)
        {
            if (allianceID == shownAllianceID)
            {
                InitTab();
            }
        }

        private void InitTab()
        {
            allianceVO = AlliancesModel.GetAlliance(Properties.AllianceVO.AllianceID);
            shownAllianceID = Properties.AllianceVO.AllianceID;
            InitTabHook(allianceVO);
        }

        protected virtual void InitTabHook(AllianceVO allianceVO)
        {

        }
    }
}

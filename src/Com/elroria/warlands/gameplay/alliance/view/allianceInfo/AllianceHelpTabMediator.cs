/*
 * Keeps the help tab in step with AllianceHelpModel. OnOpenHook subscribes to the view's click
 * event and to four help signals, and OnCloseHook removes exactly those. Every signal, whatever
 * its payload, redraws the whole list from the model, and InitTabHook draws the first list. A
 * click only sends AcceptAllianceHelp for its help id. This mediator does not redraw on the click
 * itself; the list changes when one of the signals arrives afterwards.
 */
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.network.messageHandling;
using Gen.Com.Elroria.Warlands.Base.Handler.Impl.Alliance;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    /// <summary>
    /// Help tab (the help list of the alliance panel's button): lists the help requests that the
    /// own player can act on and sends the help for the clicked one; the list follows the help
    /// updates (a full update, a new request, an accepted or removed help).
    /// </summary>
    public class AllianceHelpTabMediator : AAllianceTabMediator<AllianceHelpTabView>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public AllianceHelpAcceptedSignal AllianceHelpAcceptedSignal { private get; set; }

        [Inject]
        public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal { private get; set; }

        [Inject]
        public AllianceHelpFullUpdateSignal AllianceHelpFullUpdateSignal { private get; set; }

        [Inject]
        public AllianceHelpRemovedResponseSignal AllianceHelpRemovedResponseSignal { private get; set; }

        protected override void OnOpenHook()
        {
            View.HelpClickedEvent += OnHelpClicked;
            // The accepted help and the removed id are not used; both handlers just reread the
            // full list.
            AllianceHelpAcceptedSignal.AddListener(OnHelpAccepted);
            AllianceHelpAskResponseSignal.AddListener(ShowHelps);
            AllianceHelpFullUpdateSignal.AddListener(ShowHelps);
            AllianceHelpRemovedResponseSignal.AddListener(OnHelpRemoved);
        }

        protected override void OnCloseHook()
        {
            // Each removal mirrors an AddListener above, because a listener left in place would
            // keep calling ShowHelps on the view of a closed tab.
            View.HelpClickedEvent -= OnHelpClicked;
            AllianceHelpAcceptedSignal.RemoveListener(OnHelpAccepted);
            AllianceHelpAskResponseSignal.RemoveListener(ShowHelps);
            AllianceHelpFullUpdateSignal.RemoveListener(ShowHelps);
            AllianceHelpRemovedResponseSignal.RemoveListener(OnHelpRemoved);
        }

        protected override void InitTabHook(AllianceVO allianceVO)
        {
            ShowHelps();
        }

        private void ShowHelps()
        {
            // SetHelps destroys every row and builds new ones, so each update costs a full rebuild
            // of the list.
            View.SetHelps(AllianceHelpModel.GetAllianceHelpsList());
        }

        private void OnHelpAccepted(AllianceHelpVO help)
        {
            ShowHelps();
        }

        private void OnHelpRemoved(int helpId)
        {
            ShowHelps();
        }

        private void OnHelpClicked(int helpId)
        {
            // The id is forwarded as it is. Whether the own player may help was already decided
            // when AllianceHelpItemComponent.Setup showed or hid that row's button.
            SendServerMessageSignal.Dispatch(DataMobileCommandType.AcceptAllianceHelp, new RequestAcceptAllianceHelpNetwork { HelpId = helpId }, new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}

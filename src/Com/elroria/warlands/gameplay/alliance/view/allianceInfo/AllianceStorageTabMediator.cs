using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    /// <summary>
    /// Storage tab of the own alliance: the members' donations, and the donate button that opens
    /// the donate dialog.
    /// </summary>
    public class AllianceStorageTabMediator : AAllianceTabMediator<AllianceStorageTabView>
    {
        protected override void OnOpenHook()
        {
            View.DonateEvent += OnDonate;
        }

        protected override void OnCloseHook()
        {
            View.DonateEvent -= OnDonate;
        }

        protected override void InitTabHook(AllianceVO allianceVO)
        {
            View.CreateDonationsList(allianceVO);
        }

        private void OnDonate()
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceDonateDialog, "Default")), DialogPriority.ForceForeground);
        }
    }
}

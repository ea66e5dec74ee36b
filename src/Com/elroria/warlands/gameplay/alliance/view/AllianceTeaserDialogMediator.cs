using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view
{
    /// <summary>
    /// The teaser shown to a player without an alliance (the locked alliance missions): its texts,
    /// and the join button that leads to the dialog for joining an alliance.
    /// </summary>
    public class AllianceTeaserDialogMediator : ADialogMediator<AllianceTeaserDialogView>
    {
        protected override void OnOpen()
        {
            View.Setup();
            View.JoinClickEvent += OnJoinClick;
        }

        protected override void OnClose()
        {
            View.JoinClickEvent -= OnJoinClick;
        }

        private void OnJoinClick()
        {
            CloseDialogSignal.Dispatch(View.ScreenId);
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceJoinDialog, "Default")), DialogPriority.ForceForeground);
        }
    }
}

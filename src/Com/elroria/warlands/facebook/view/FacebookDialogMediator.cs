/*
 * Subscribes to the view's invite click while the dialog is open and unsubscribes on close, so a
 * closed dialog dispatches nothing. Each click dispatches InviteFacebookFriendsSignal with the
 * dialog's current properties.
 */
using com.elroria.warlands.tracking.model;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.facebook.view
{
    /// <summary>
    /// The dialog's button invites friends with the record of what opened the dialog.
    /// </summary>
    public class FacebookDialogMediator : ADialogMediator<FacebookDialogView, FacebookFriendInviteTrackingVO>
    {
        [Inject]
        public InviteFacebookFriendsSignal InviteFacebookFriendsSignal { private get; set; }

        protected override void OnOpen()
        {
            View.InviteClicked += OnInvite;
        }

        protected override void OnClose()
        {
            View.InviteClicked -= OnInvite;
        }

        /// <summary>
        /// Nothing to refresh here, because the properties are read only when invite is clicked.
        /// </summary>
        protected override void OnDialogPropertiesUpdate()
        {
        }

        private void OnInvite()
        {
            InviteFacebookFriendsSignal.Dispatch(CurrentProperties);
        }
    }
}

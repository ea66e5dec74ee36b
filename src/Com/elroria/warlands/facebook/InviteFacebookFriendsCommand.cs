using com.elroria.warlands.tracking.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Opens the Facebook dialog, where friends are invited, with the record of what triggered
    /// the invite (as the friend invite camp opens it).
    /// </summary>
    public class InviteFacebookFriendsCommand : Command
    {
        [Inject]
        public FacebookFriendInviteTrackingVO TrackingVO { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public override void Execute()
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.FacebookDialog), TrackingVO), DialogPriority.ForceForeground);
        }
    }
}

using com.elroria.warlands.tracking.model;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Invites Facebook friends (the Facebook dialog's button, the FBInvite console line): an app
    /// request that carries what triggered the invite (the friend invite camp: ORGANIC_ISO).
    /// </summary>
    public class InviteFacebookFriendsCommand : Command
    {
        [Inject]
        public FacebookFriendInviteTrackingVO TrackingVO { private get; set; }

        [Inject]
        public FacebookWrapper FacebookWrapper { private get; set; }

        public override void Execute()
        {
            FacebookWrapper.InviteFriends(Localize.Text("facebook_invite_message"), TrackingVO.Trigger);
        }
    }
}

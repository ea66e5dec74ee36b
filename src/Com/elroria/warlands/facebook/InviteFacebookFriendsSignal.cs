using com.elroria.warlands.tracking.model;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Asks to invite Facebook friends; carries the tracking record of what triggered the invite.
    /// </summary>
    public class InviteFacebookFriendsSignal : Signal<FacebookFriendInviteTrackingVO>
    {
    }
}

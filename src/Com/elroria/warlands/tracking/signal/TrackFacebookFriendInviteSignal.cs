/*
 * StrangeIoC signal that delivers one FacebookFriendInviteTrackingVO, holding the invite sender,
 * receiver and action data, to its listeners.
 */
using com.elroria.warlands.tracking.model;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackFacebookFriendInviteSignal : strange.extensions.signal.impl.Signal<FacebookFriendInviteTrackingVO>
	{
		public TrackFacebookFriendInviteSignal () : base()
		{
		}
	}
}

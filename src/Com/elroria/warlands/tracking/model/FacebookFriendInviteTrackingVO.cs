/*
 * Carries the data for one Facebook friend invite tracking event and implements
 * IScreenPropertiesVO: sender and receiver invite data, action, trigger and invited id.
 * ReferMethod is fixed to "facebook" for every instance.
 */
using System;
using com.elroria.warlands.facebook;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tracking.model
{
	public class FacebookFriendInviteTrackingVO : IScreenPropertiesVO
	{
		public FacebookFriendInviteTrackingVO ()
		{
		}
		public FacebookFriendInviteTrackingVO (string action)
		{
			Action = action;
		}
		/// <summary>
		/// Copies every settable property from other. ReferMethod needs no copy because it is
		/// constant, and a null other throws NullReferenceException.
		/// </summary>
		public FacebookFriendInviteTrackingVO (FacebookFriendInviteTrackingVO other)
		{
			SenderFriendInviteData = other.SenderFriendInviteData;
			ReceiverFriendInviteData = other.ReceiverFriendInviteData;
			Action = other.Action;
			Trigger = other.Trigger;
			InvitedId = other.InvitedId;
		}

		public FriendInviteDataJson SenderFriendInviteData { get; set; }
		public FriendInviteDataJson ReceiverFriendInviteData { get; set; }
		public string Action { get; set; }
		public string Trigger { get; set; }
		public string ReferMethod { get { return "facebook"; } }
		public string InvitedId { get; set; }
	}
}

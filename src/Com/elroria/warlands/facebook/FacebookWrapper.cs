using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using UnityEngine;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Signs in and out through the Facebook SDK and tells the game through FacebookLoggedInSignal
    /// or FacebookLoggedOutSignal, on which FacebookLoginCommand waits; a login that did not
    /// succeed and a logout are logged. Friends are invited with an app request, whose outcome is
    /// logged.
    /// </summary>
    public class FacebookWrapper
    {
        private static readonly List<string> ReadPermissions = new List<string> { "public_profile", "email", "user_friends" };

        [Inject]
        public FacebookLoggedInSignal FacebookLoggedInSignal { get; set; }

        [Inject]
        public FacebookLoggedOutSignal FacebookLoggedOutSignal { get; set; }

        public bool IsLoggedIn
        {
            get { return FB.IsLoggedIn && CurrentAccessToken != null; }
        }

        public AccessToken CurrentAccessToken
        {
            get { return AccessToken.CurrentAccessToken; }
        }

        public void Login()
        {
            FB.LogInWithReadPermissions(ReadPermissions, OnLoginResult);
        }

        public void Logout()
        {
            FB.LogOut();
            Debug.Log("FacebookWrapper: logged out");
            FacebookLoggedOutSignal.Dispatch();
        }

        /// <summary>
        /// Asks friends to play with an app request of the SDK, which carries what triggered the
        /// invite as its data.
        /// </summary>
        public void InviteFriends(string message, string trigger)
        {
            FB.AppRequest(message, data: trigger, callback: result => Debug.Log("FacebookWrapper: invite (" + trigger + ") "
                + (result.Cancelled ? "cancelled" : !string.IsNullOrEmpty(result.Error) ? "failed: " + result.Error : "sent to " + result.To.Count() + " friends")));
        }

        /// <summary>
        /// A cancelled or failed login counts as logged out.
        /// </summary>
        private void OnLoginResult(ILoginResult result)
        {
            if (result != null && !result.Cancelled && string.IsNullOrEmpty(result.Error) && IsLoggedIn)
            {
                FacebookLoggedInSignal.Dispatch();
            }
            else
            {
                Debug.Log("FacebookWrapper: login " + (result == null || result.Cancelled ? "cancelled" : "failed: " + result.Error));
                FacebookLoggedOutSignal.Dispatch();
            }
        }
    }
}

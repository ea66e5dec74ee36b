/*
 * Shows a Facebook connection state, either a logged-in view with name and profile picture or a
 * logged-out view. SetFacebookInformation applies all three parts in order, and each part can also
 * be set on its own.
 */
using System.Collections;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.account.view.dialog
{
    public class FacebookAccountComponent : MonoBehaviour
    {
        [SerializeField]
        private RawImage profilePictureImage;

        [SerializeField]
        private UILocalizeText nameText;

        [SerializeField]
        private GameObject loggedInContainer;

        [SerializeField]
        private GameObject loggedOutContainer;

        public bool IsConnected { get; private set; }

        public void SetFacebookInformation(bool isConnected, string name, Texture2D profilePicture)
        {
            SetConnected(isConnected);
            SetName(name);
            SetProfilePicture(profilePicture);
        }

        public void SetConnected(bool isConnected)
        {
            // The two containers are always opposites, so exactly one of them is active after this
            // call.
            loggedInContainer.SetActive(isConnected);
            loggedOutContainer.SetActive(!isConnected);
            IsConnected = isConnected;
        }

        public void SetName(string name)
        {
            // An empty or null name leaves the previous name substitution in place, rather than
            // clearing it.
            if (!string.IsNullOrEmpty(name))
            {
                nameText.Hashtable = new Hashtable()
                {
                    {"{FACEBOOKNAME}", name}
                };
            }
        }

        public void SetProfilePicture(Texture2D profilePicture)
        {
            // A null picture keeps whatever texture was shown before.
            if (profilePicture != null)
            {
                profilePictureImage.texture = profilePicture;
            }
        }
    }
}

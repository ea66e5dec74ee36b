/*
 * Hands its serialized content to the loading screen manager on Start and then destroys its own
 * GameObject; when no manager exists yet, it stays alive and TransferToLoadingScreen can be called
 * again later.
 */
using UnityEngine;

namespace com.elroria.warlands.loadingscreen
{
    public class LoadingScreenContentLoader : MonoBehaviour
    {
        [SerializeField]
        private LoadingScreenContentComponent content;

        public LoadingScreenContentLoader()
        {
        }

        private void Start()
        {
            TransferToLoadingScreen();
        }

        public void TransferToLoadingScreen()
        {
            if (LoadingScreenManager.Instance != null)
            {
                LoadingScreenManager.Instance.AddNewLoadingScreen(content);
                // AddNewLoadingScreen has already reparented the content under the manager, so the
                // content outlives this object.
                Destroy(gameObject);
            }
        }
    }
}

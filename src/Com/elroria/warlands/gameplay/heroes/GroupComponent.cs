using com.elroria.warlands.gameplay.cameras.view;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// The marker of a group of heroes on one tile; it turns to face the active game camera.
    /// </summary>
    public class GroupComponent : MonoBehaviour
    {
        public IGameCameraProviderReader GameCameraProviderReader { get; set; }

        protected void LateUpdate()
        {
            if (GameCameraProviderReader != null && GameCameraProviderReader.ActiveGameCamera != null)
            {
                transform.rotation = GameCameraProviderReader.ActiveGameCamera.transform.rotation;
            }
        }
    }
}

/*
 * Holds references set in the inspector for location views. It exposes the expansion obstacles
 * transform and registers or unregisters the spotLightWood and spotLightStone tutorial components
 * together.
 */
using com.elroria.warlands.tutorial;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.kingdom
{
    /// <summary>
    /// Reference holder for game objects located on prefabs that are used in view controllers.
    /// </summary>
    public class LocationKingdomAssetComponent : MonoBehaviour
    {
        [SerializeField]
        private Transform expansionObstacles;

        [SerializeField]
        private TutorialRegistryComponent spotLightWood;

        [SerializeField]
        private TutorialRegistryComponent spotLightStone;

        public Transform ExpansionObstacles
        {
            get
            {
                return expansionObstacles;
            }
        }

        /// <summary>
        /// Saves both spotlight components to their model; UnregisterTutorial removes the same two.
        /// </summary>
        public void RegisterTutorial()
        {
            spotLightWood.SaveToModel();
            spotLightStone.SaveToModel();
        }

        public void UnregisterTutorial()
        {
            spotLightWood.RemoveFromModel();
            spotLightStone.RemoveFromModel();
        }
    }
}

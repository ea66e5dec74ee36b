using com.elroria.warlands.gameplay.ui3DPreview.enums;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.ui3DPreview.view
{
    /// <summary>
    /// The 3D preview that the UI shows: one container per preview slot (primary and secondary);
    /// previewed objects are parented to their slot's container until the slot is cleaned.
    /// </summary>
    public class Camera3DToUIViewController : View
    {
        [SerializeField]
        private Transform primaryContainer;

        [SerializeField]
        private Transform secondaryContainer;

        /// <summary>
        /// Parents the objects to the slot's container at its origin and shows them.
        /// </summary>
        public void PreviewGameObjects(List<GameObject> gameObjects, PreviewType previewType)
        {
            Transform container = GetContainerTransform(previewType);
            container.gameObject.SetActive(true);
            foreach (GameObject go in gameObjects)
            {
                go.transform.SetParent(container, false);
                go.transform.localPosition = Vector3.zero;
                go.SetActive(true);
            }
        }

        public Transform GetContainerTransform(PreviewType previewType)
        {
            Transform container = previewType == PreviewType.Primary ? primaryContainer : secondaryContainer;
            if (container == null)
            {
                container = new GameObject(previewType + "PreviewContainer").transform;
                container.SetParent(transform, false);
                if (previewType == PreviewType.Primary)
                {
                    primaryContainer = container;
                }
                else
                {
                    secondaryContainer = container;
                }
            }
            return container;
        }

        /// <summary>
        /// Hides the slot's (by then empty) container.
        /// </summary>
        public void CleanPreview(PreviewType previewType)
        {
            GetContainerTransform(previewType).gameObject.SetActive(false);
        }
    }
}

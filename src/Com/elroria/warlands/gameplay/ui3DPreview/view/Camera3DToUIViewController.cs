using System.Collections.Generic;
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.ui3DPreview.view
{
    /// <summary>
    /// The 3D preview shown in dialogs: a camera renders two containers (primary and secondary
    /// slot) into the UI. Previewed objects are placed at their slot's origin, under its
    /// container; cleaning a slot forgets its objects (the mediator returns or destroys them).
    /// </summary>
    public class Camera3DToUIViewController : View
    {
        [SerializeField]
        private Transform primaryContainer;

        [SerializeField]
        private Transform secondaryContainer;

        private readonly Dictionary<PreviewType, List<GameObject>> previewed = new Dictionary<PreviewType, List<GameObject>>();

        public Transform GetContainerTransform(PreviewType previewType)
        {
            Transform container = previewType == PreviewType.Primary ? primaryContainer : secondaryContainer;
            if (container == null)
            {
                container = new GameObject(previewType + "Preview").transform;
                container.SetParent(transform);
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

        public void PreviewGameObjects(List<GameObject> gameObjects, PreviewType previewType)
        {
            Transform container = GetContainerTransform(previewType);
            List<GameObject> shown;
            if (!previewed.TryGetValue(previewType, out shown))
            {
                shown = new List<GameObject>();
                previewed.Add(previewType, shown);
            }
            foreach (GameObject previewObject in gameObjects)
            {
                previewObject.transform.SetParent(container);
                previewObject.transform.localPosition = Vector3.zero;
                previewObject.SetActive(true);
                shown.Add(previewObject);
            }
        }

        public void CleanPreview(PreviewType previewType)
        {
            previewed.Remove(previewType);
        }
    }
}

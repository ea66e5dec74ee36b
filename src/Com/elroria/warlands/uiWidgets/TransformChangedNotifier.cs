/*
 * Checks its transform every frame, in the editor as well as in play mode. Whenever Unity flags
 * the transform as changed, it invokes OnTransformChanged, and if nobody is subscribed it removes
 * itself.
 */
using UnityEngine;

namespace com.elroria.warlands.uiWidgets {

    [ExecuteInEditMode]
    public class TransformChangedNotifier : MonoBehaviour {

        private Transform thisTransform;
        public System.Action OnTransformChanged;

        private void Awake() {
            thisTransform = transform;
        }

        void Update() {
            if (thisTransform.hasChanged) {
                TransformChanged();
            }
        }

        private void TransformChanged() {

            if (OnTransformChanged != null) {
                OnTransformChanged();
            }
            else {
                CleanUp();
            }
        }

        public void CleanUp() {
            // Destroys only this component, immediately, and only while nobody is subscribed.
            if(OnTransformChanged == null) {
                DestroyImmediate(this);
            }
        }
    }
}

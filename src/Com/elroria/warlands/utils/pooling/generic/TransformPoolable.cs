/*
 * Resets a pooled object's transform when it is taken from the pool; each of the three resets can
 * be switched off in the inspector.
 */
using UnityEngine;

namespace com.elroria.warlands.utils.pooling.generic
{
    public class TransformPoolable : AGameObjectPoolable
    {
        [SerializeField]
        [Header("TransformPoolable")]
        bool resetPositon = true;

        [SerializeField]
        bool resetRotation = true;

        [SerializeField]
        bool resetScale = true;

        /// <summary>
        /// Uses world position and rotation but local scale.
        /// </summary>
        public override void OnGetFromPool() {
            if (resetPositon)
                transform.position = Vector3.zero;
            if (resetRotation)
                transform.rotation = Quaternion.identity;
            if (resetScale)
                transform.localScale = Vector3.one;
        }
    }
}

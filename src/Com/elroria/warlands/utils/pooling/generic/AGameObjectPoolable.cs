using UnityEngine;

namespace com.elroria.warlands.utils.pooling.generic
{
    /// <summary>
    /// Both hooks do nothing by default, so subclasses override only what they need.
    /// </summary>
    public abstract class AGameObjectPoolable : MonoBehaviour
    {
        /// <summary>
        /// Called when the GameObject is taken from the pool
        /// </summary>
        public virtual void OnGetFromPool( ){ }

        /// <summary>
        /// Called when the GameObject is returned to the pool
        /// </summary>
        public virtual void OnReturnToPool() { }
    }
}

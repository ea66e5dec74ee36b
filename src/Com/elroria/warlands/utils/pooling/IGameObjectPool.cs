using UnityEngine;

namespace com.elroria.warlands.utils.pooling
{
    /// <summary>
    /// Hands out spare game objects and takes them back for reuse.
    /// </summary>
    public interface IGameObjectPool
    {
        GameObject GetFromPool();

        void SetIntoPool(GameObject go);
    }
}

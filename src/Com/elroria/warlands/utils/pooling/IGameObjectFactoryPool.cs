using UnityEngine;

namespace com.elroria.warlands.utils.pooling
{
    /// <summary>
    /// A pool that creates its objects through a factory and sets them up with an object info.
    /// </summary>
    public interface IGameObjectFactoryPool
    {
        GameObject GetGameObject(IFactoryObjectInfo objectInfo);
    }
}

using UnityEngine;

namespace com.elroria.warlands.utils.pooling
{
    /// <summary>
    /// Makes the objects a pool fills itself with; the object info, when given, sets a new object up.
    /// </summary>
    public interface IGameObjectFactory
    {
        GameObject CreateGameObject(IFactoryObjectInfo objectInfo = null);
    }
}

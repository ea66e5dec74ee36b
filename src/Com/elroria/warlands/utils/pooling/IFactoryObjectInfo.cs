using UnityEngine;

namespace com.elroria.warlands.utils.pooling
{
    /// <summary>
    /// Settings applied to an object each time a pool hands it out.
    /// </summary>
    public interface IFactoryObjectInfo
    {
        void Update(GameObject go);
    }
}

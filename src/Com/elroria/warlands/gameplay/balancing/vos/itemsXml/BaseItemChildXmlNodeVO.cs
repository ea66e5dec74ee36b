using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
    /// <summary>
    /// Base of the nodes nested inside a balancing item (a building's costs): they carry no id of
    /// their own and are reached only through their item.
    /// </summary>
    [Serializable]
    public class BaseItemChildXmlNodeVO
    {
    }
}

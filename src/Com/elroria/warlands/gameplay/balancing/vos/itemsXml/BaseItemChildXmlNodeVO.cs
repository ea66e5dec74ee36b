using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
    /// <summary>
    /// Base of the nodes nested inside a balancing item (a building's costs): they carry no id of
    /// their own and are reached only through their item; a node may name its property.
    /// </summary>
    [Serializable]
    public class BaseItemChildXmlNodeVO
    {
        [SerializeField]
        private string propertyName;

        [XmlAttribute("propertyName")]
        public string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; }
        }
    }
}

/*
 * Describes a cost entry as a property id, a costType string and an integer amount, all read from
 * XML attributes; the class derives from ItemXmlNodeVO and also declares ICostXMLNodeVO.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties
{
    [Serializable]
    public class CostXmlNodeVO: ItemXmlNodeVO, ICostXMLNodeVO
    {
        [SerializeField]
        private int propertyID;
        [SerializeField]
        private String costType;
        [SerializeField]
        private int amount;

        [XmlAttribute("propertyID")]
        public int PropertyID
        {
            get { return propertyID; }
            set { propertyID = value; }
        }

        [XmlAttribute("costType")]
        public String CostType
        {
            get { return costType; }
            set { costType = value; }
        }

        [XmlAttribute("amount")]
        public int Amount
        {
            get { return amount; }
            set { amount = value; }
        }
    }
}

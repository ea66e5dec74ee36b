/*
 * Describes one buff: a property id, a float value, value-type and calculation-type strings, and a
 * list of scope ids. In XML the scope ids travel as a single '#'-separated scopeIds attribute,
 * which ScopeIDParse converts to and from the ScopeIDs list through StringToArrayConverter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties
{
    [Serializable]
    public class BuffXmlNodeVO: ItemXmlNodeVO
    {
        [SerializeField]
        private int propertyID;
        [SerializeField]
        private float myValue;
        [SerializeField]
        private String valueType;
        [SerializeField]
        private String calculationType;

        public List<int> ScopeIDs = new List<int>();

        [XmlAttribute("calculationType")]
        public String CalculationType
        {
            get
            {
                return calculationType;
            }
            set
            {
                calculationType = value;
            }
        }

        [XmlAttribute("scopeIds")]
        public String ScopeIDParse
        {
            get
            {
                return StringToArrayConverter.ToSeparatedString(ScopeIDs, '#');
            }
            set
            {
                ScopeIDs = StringToArrayConverter.SplitToIntsList(value, '#');
            }
        }

        [XmlAttribute("propertyID")]
        public int PropertyID
        {
            get { return propertyID; }
            set { propertyID = value; }
        }

        [XmlAttribute("value")]
        public float Value
        {
            get { return myValue; }
            set { myValue = value; }
        }

        [XmlAttribute("valueType")]
        public String ValueType
        {
            get
            {
                return valueType;
            }
            set
            {
                valueType = value;
            }
        }
    }
}

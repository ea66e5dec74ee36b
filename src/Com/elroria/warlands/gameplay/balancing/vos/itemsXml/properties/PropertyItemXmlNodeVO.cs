/*
 * Describes a property item from item XML: buffable and constant flags, a double default value, an
 * interval property id, visibility-list and formula strings, an equipmentFormula number, and
 * repeated buff children. Buffs are gathered into a list that starts empty, and the Buffs property
 * returns that same list. ToString joins the base description with most of these values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties
{
    [Serializable]
    public class PropertyItemXmlNodeVO: ItemXmlNodeVO
    {
        /// <summary>
        /// Boolean attributes use xs:boolean text, so true, false, 1 and 0 are accepted and any
        /// other text fails deserialization.
        /// </summary>
        [SerializeField]
        private Boolean buffable;

        [SerializeField]
        private Boolean constant;

        [SerializeField]
        private double defaultValue;

        [XmlElement("buff")]
        public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();

        [SerializeField]
        private int intervalPropertyID;

        /// <summary>
        /// visibilityList is held as one unparsed string; no splitting is done here.
        /// </summary>
        [SerializeField]
        private String visibilityList;

        [SerializeField]
        private String formula;

        [SerializeField]
        private int equipmentFormula;

        [XmlAttribute("buffable")]
        public Boolean Buffable
        {
            get { return buffable; }
            set { buffable = value; }
        }

        [XmlAttribute("constant")]
        public Boolean Constant
        {
            get { return constant; }
            set { constant = value; }
        }

        [XmlAttribute("defaultValue")]
        public double DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        [XmlAttribute("intervalPropertyID")]
        public int IntervalPropertyID
        {
            get { return intervalPropertyID; }
            set { intervalPropertyID = value; }
        }

        [XmlAttribute("visibilityList")]
        public String VisibilityList
        {
            get { return visibilityList; }
            set { visibilityList = value; }
        }

        [XmlAttribute("formula")]
        public String Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        public List<BuffXmlNodeVO> Buffs
        {
            get { return buffs; }
        }

        [XmlAttribute("equipmentFormula")]
        public int EquipmentFormula
        {
            get
            {
                return equipmentFormula;
            }
            set
            {
                equipmentFormula = value;
            }
        }
        
        /// <summary>
        /// Buffs is concatenated through List's own ToString, which prints the type name rather
        /// than the entries; Formula and EquipmentFormula are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + ", Buffable: " + Buffable + ", Buffs: " + Buffs + ", Constant: " + Constant + ", DefaultValue: " + DefaultValue + ", IntervalPropertyId: " + IntervalPropertyID + ", VisibilityList: " + VisibilityList;
        }
    }
}

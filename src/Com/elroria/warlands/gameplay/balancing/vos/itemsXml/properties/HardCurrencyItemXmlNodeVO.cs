/*
 * Describes a hard-currency item: category and availableInShops strings, a slot number, and a
 * nested cost element parsed into a CostXmlNodeVO.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties
{
    [Serializable]
    public class HardCurrencyItemXmlNodeVO: ItemXmlNodeVO
    {
        [SerializeField]
        private String category;

        /// <summary>
        /// availableInShops is kept as raw text rather than a Boolean, so any reading of its value
        /// happens in callers.
        /// </summary>
        [SerializeField]
        private String availableInShops;

        [SerializeField]
        private CostXmlNodeVO cost;

        [SerializeField]
        private int slotNumber;

        [XmlAttribute("category")]
        public String Category
        {
            get { return category; }
            set { category = value; }
        }

        [XmlAttribute("availableInShops")]
        public String AvailableInShops
        {
            get { return availableInShops; }
            set { availableInShops = value; }
        }

        /// <summary>
        /// Unlike the other members this is a child element; when the node has no cost child, Cost
        /// stays null.
        /// </summary>
        [XmlElement("cost")]
        public CostXmlNodeVO Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        [XmlAttribute("slotNumber")]
        public int SlotNumber
        {
            get { return slotNumber; }
            set { slotNumber = value; }
        }
    }
}

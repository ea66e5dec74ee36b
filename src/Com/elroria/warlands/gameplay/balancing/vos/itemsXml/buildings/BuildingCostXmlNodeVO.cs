/*
 * Maps one cost element's propertyID, costType and amount attributes and exposes them through
 * ICostXMLNodeVO.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings
{
    using System;
    using System.Xml.Serialization;
    using UnityEngine;

    [Serializable]
    public class BuildingCostXmlNodeVO : BaseItemChildXmlNodeVO, ICostXMLNodeVO
    {
        [SerializeField]
        private int propertyID;
        [SerializeField]
        private string costType;
        [SerializeField]
        private int amount;

        [XmlAttribute("propertyID")]
        public int PropertyID
        {
            get => 
                this.propertyID;
            set => 
                this.propertyID = value;
        }

        /// <summary>
        /// The value is read as free text and not checked against any fixed set here, so a
        /// misspelled type still loads.
        /// </summary>
        [XmlAttribute("costType")]
        public string CostType
        {
            get => 
                this.costType;
            set => 
                this.costType = value;
        }

        [XmlAttribute("amount")]
        public int Amount
        {
            get => 
                this.amount;
            set => 
                this.amount = value;
        }
    }
}

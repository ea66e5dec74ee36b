/*
 * Carries a reward definition read from item XML: a numeric rewardID plus rewardedTo and valueType
 * strings, kept in Unity-serialized fields and mapped to XML attributes by the property wrappers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.misc
{
    [Serializable]
    public class RewardDefinitionXmlNodeVo : ItemXmlNodeVO
    {
        [SerializeField]
        private int rewardID;

        [SerializeField]
        private string rewardedTo;

        [SerializeField]
        private string valueType;

        [XmlAttribute("rewardID")]
        public int RewardID
        {
            get { return rewardID; }
            set { rewardID = value; }
        }

        /// <summary>
        /// Both string attributes stay null when they are missing from the node, so callers
        /// comparing them need to allow for null.
        /// </summary>
        [XmlAttribute("rewardedTo")]
        public string RewardedTo
        {
            get { return rewardedTo; }
            set { rewardedTo = value; }
        }

        [XmlAttribute("valueType")]
        public string ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }
    }
}

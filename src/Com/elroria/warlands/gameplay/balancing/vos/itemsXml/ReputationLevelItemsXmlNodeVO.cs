/*
 * Shared base for level rows: five attributes plus repeated buff children, with subclasses
 * supplying RequiredReputation.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using UnityEngine;

    [Serializable]
    public abstract class ReputationLevelItemsXmlNodeVO : ItemXmlNodeVO
    {
        /// <summary>
        /// There is no wrapper element here. Each &lt;buff&gt; placed directly inside the level
        /// element adds one entry, and a level with none keeps an empty list.
        /// </summary>
        [XmlElement("buff")]
        public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();
        [SerializeField]
        private int level;
        [SerializeField]
        private string titleReward;
        [SerializeField]
        private int requiredRank;
        [SerializeField]
        private float decay;
        [SerializeField]
        private int unlock;

        /// <summary>
        /// Because this is protected, only concrete subclasses are built, and XmlSerializer needs
        /// each of them to have a parameterless constructor.
        /// </summary>
        protected ReputationLevelItemsXmlNodeVO()
        {
        }

        /// <summary>
        /// A missing attribute leaves the field at 0, or null for titleReward. A value that does
        /// not parse as a number makes deserialization throw.
        /// </summary>
        [XmlAttribute("level")]
        public int Level
        {
            get => 
                this.level;
            set => 
                this.level = value;
        }

        [XmlAttribute("titleReward")]
        public string TitleReward
        {
            get => 
                this.titleReward;
            set => 
                this.titleReward = value;
        }

        [XmlAttribute("requiredRank")]
        public int RequiredRank
        {
            get => 
                this.requiredRank;
            set => 
                this.requiredRank = value;
        }

        [XmlAttribute("decay")]
        public float Decay
        {
            get => 
                this.decay;
            set => 
                this.decay = value;
        }

        [XmlAttribute("unlock")]
        public int Unlock
        {
            get => 
                this.unlock;
            set => 
                this.unlock = value;
        }

        /// <summary>
        /// This value is not mapped to XML here; each subclass decides where it comes from.
        /// </summary>
        public abstract int RequiredReputation { get; }
    }
}

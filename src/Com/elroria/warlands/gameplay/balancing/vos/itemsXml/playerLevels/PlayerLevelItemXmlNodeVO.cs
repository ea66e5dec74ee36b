/*
 * Models one player level from item XML: scalar attributes for the level number, required XP,
 * required power for an incoming castle attack, and per-battle honor and coin-loss caps, plus
 * repeated buff, reward and cleanup child elements. The child elements are collected into lists
 * that start empty, so a level without such children yields empty lists rather than null.
 * CleanupXMLNodeVO is a plain helper type for the cleanup children and does not derive from
 * ItemXmlNodeVO.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels
{
    [Serializable]
    public class CleanupXMLNodeVO
    {
        [SerializeField]
        private int inactiveTimeToRemove;
        [SerializeField]
        private string type;


        [XmlAttribute("inactiveTimeToRemove")]
        public int InactiveTimeToRemove
        {
            get { return this.inactiveTimeToRemove; }
            set { this.inactiveTimeToRemove = value; }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
    }

    [Serializable]
    public class PlayerLevelItemXmlNodeVo: ItemXmlNodeVO
    {
        [SerializeField]
        private int level;
        [SerializeField]
        private int requiredXP;

        [SerializeField]
        private int requiredPowerForIncomingCastleAttack;

        [SerializeField]
        private int maxHonorPerBattle;

        [SerializeField]
        private int maxCoinLossPerBattle;

        /// <summary>
        /// XmlElement on a list means each buff appears as a direct, repeated buff child of the
        /// level node, with no wrapping element.
        /// </summary>
        [XmlElement("buff")]
        public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();

        [XmlElement("reward")]
        public List<QuestRewardXmlNodeVO> rewards = new List<QuestRewardXmlNodeVO>();

        [XmlElement("cleanup")]
        public List<CleanupXMLNodeVO> cleanups = new List<CleanupXMLNodeVO>();

        [XmlAttribute("level")]
            public int Level
            {
                get { return level; }
                set { level = value; }
            }

        [XmlAttribute("requiredXP")]
            public int RequiredXP
            {
                get { return requiredXP; }
                set { requiredXP = value; }
            }

        [XmlAttribute("requiredPowerForIncomingCastleAttack")]
        public int RequiredPowerForIncomingCastleAttack
        {
            get { return requiredPowerForIncomingCastleAttack; }
            set { requiredPowerForIncomingCastleAttack = value; }
        }

        [XmlAttribute("maxHonorPerBattle")]
        public int MaxHonorPerBattle
        {
            get { return maxHonorPerBattle; }
            set { maxHonorPerBattle = value; }
        }

        [XmlAttribute("maxCoinLossPerBattle")]
        public int MaxCoinLossPerBattle
        {
            get { return maxCoinLossPerBattle; }
            set { maxCoinLossPerBattle = value; }
        }

        /// <summary>
        /// Buffs, Rewards and Cleanups hand out the same list instances, so changes made through
        /// them alter this level's data.
        /// </summary>
        public List<BuffXmlNodeVO> Buffs
        {
            get { return buffs; }
            
        }

        public List<QuestRewardXmlNodeVO> Rewards
        {
            get { return this.rewards; }
        }

        public List<CleanupXMLNodeVO> Cleanups { 
            get { return this.cleanups;}
        }

    }
}

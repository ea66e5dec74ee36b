/*
 * Describes a level bracket from item XML: minLevel, maxLevel and a free-form type string, each
 * kept in a Unity-serialized field and exposed as an XML attribute property.
 */
using System;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.levelBrackets
{

    [Serializable]
    public class LevelBracketXmlNodeVO : ItemXmlNodeVO
    {
        [SerializeField]
        private int minLevel;
        [SerializeField]
        private int maxLevel;
        [SerializeField]
        private string type;

        /// <summary>
        /// The serializer only sets attributes that are present in the node, so a missing minLevel
        /// or maxLevel leaves 0.
        /// </summary>
        [XmlAttribute("minLevel")]
        public int MinLevel
        {
            get { return minLevel; }
            set { minLevel = value; }
        }

        [XmlAttribute("maxLevel")]
        public int MaxLevel
        {
            get { return maxLevel; }
            set { maxLevel = value; }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

    }
}

/*
 * Maps a boost entry's value and xmlID attributes onto Unity-serialized private fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace Assets.Source.com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties
{
    [Serializable]
    public class BoostXmlNodeVO: global::com.elroria.warlands.gameplay.balancing.vos.itemsXml.ItemXmlNodeVO
    {
        [SerializeField]
        private int xmlID;

        [SerializeField]
        private int value;

        [XmlAttribute("value")]
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        [XmlAttribute("xmlID")]
        public int XmlID
        {
            get { return xmlID; }
            set { xmlID = value; }
        }
    }
}

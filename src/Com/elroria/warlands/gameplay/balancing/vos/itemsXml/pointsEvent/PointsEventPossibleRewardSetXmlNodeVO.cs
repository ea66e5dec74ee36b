/*
 * Holds one pointsEventPossibleRewardSet entry, whose only data is the xmlID attribute, exposed
 * under the differently cased property XmlId.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
    [Serializable]
    public class PointsEventPossibleRewardSetXmlNodeVO
    {
        [SerializeField]
        private int xmlId;

        [XmlAttribute("xmlID")]
        public int XmlId
        {
            get
            {
                return xmlId;
            }
            set
            {
                xmlId = value;
            }
        }
    }
}

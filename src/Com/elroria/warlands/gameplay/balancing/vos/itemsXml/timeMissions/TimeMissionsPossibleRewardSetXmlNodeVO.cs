/*
 * Names one candidate reward set for a time mission by its xmlID attribute; anything else is
 * inherited from ItemXmlNodeVO.
 */
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions
{
    [System.Serializable]
    public class TimeMissionsPossibleRewardSetXmlNodeVO : ItemXmlNodeVO
    {
        [XmlAttribute("xmlID")]
        public int XmlID;
    }
}

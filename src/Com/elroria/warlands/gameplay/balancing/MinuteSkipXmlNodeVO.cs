/*
 * Reads a skipTime attribute for an item-XML entry and makes instances compare and hash by the
 * inherited Id alone, so two entries with the same Id count as one key in dictionaries and sets.
 */
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing
{
    [System.Serializable]
    public class MinuteSkipXmlNodeVO : ItemXmlNodeVO
    {
        [SerializeField]
        private int skipTime;

        [XmlAttribute("skipTime")]
        public int SkipTime
        {
            get { return skipTime;}
            set { skipTime = value; }
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MinuteSkipXmlNodeVO vo = obj as MinuteSkipXmlNodeVO;
            // Casting to object keeps this null test from going through any == operator overload.
            if ((object)vo == null)
            {
                return false;
            }

            return Id == vo.Id;
        }
    }
}

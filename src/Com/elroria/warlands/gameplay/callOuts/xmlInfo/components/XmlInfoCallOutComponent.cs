/*
 * Component that marks an object as triggering the "IconListCallOut" panel, carrying the xml id
 * and the title and subtitle text ids for it.
 */
using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.callOuts.xmlInfo.components
{
    public class XmlInfoCallOutComponent : ACallOutComponent
    {
        protected const string PanelId = "IconListCallOut";

        /// <summary>
        /// Sealed, so subclasses cannot change the panel this callout opens.
        /// </summary>
        public override sealed string CallOutPanelId { get { return PanelId; } }

        public int CalloutXmlID { get; set; }
        public string TitleTextId { get; set; }
        public string SubTitleTextId { get; set; }
    }
}

/*
 * One icon/value row of the callout, exposing write-only setters that push a sprite and a string
 * into its Image and Text.
 */
using com.elroria.warlands.utils.attributes;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.callOuts.xmlInfo.components
{
    public class XmlInfoCallOutItemComponent : MonoBehaviour
    {
        [SerializeField] private Image icon = null;
        [SerializeField] private Text value = null;

        public Sprite Icon
        {
            set { icon.sprite = value; }
        }

        public string Value
        {
            set { this.value.text = value; }
        }
    }
}

/*
 * Holds a value icon and text plus a countdown icon and text, exposed as write-only setters that
 * pass straight to the serialized UI. ObjectNameComponent sets the icon and starting text at
 * setup, then overwrites the value and the time on each countdown refresh.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameValueAndCountdownComponent : MonoBehaviour
    {
        [SerializeField]
        private Image valueIcon;

        [SerializeField]
        private Text valueText;

        [SerializeField]
        private Image countdownIcon;

        [SerializeField]
        private Text countdownText;

        public Sprite ValueIcon
        {
            set { valueIcon.sprite = value; }
        }
        
        public string ValueText
        {
            set { valueText.text = value; }
        }

        public Sprite CountdownIcon
        {
            set { countdownIcon.sprite = value; }
        }

        public string TimeString
        {
            set { countdownText.text = value; }
        }
    }
}

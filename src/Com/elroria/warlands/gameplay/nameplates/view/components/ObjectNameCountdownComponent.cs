/*
 * Shows a countdown text with either a shield icon or a battle icon. Setup makes exactly one icon
 * active, and TimeString is write-only and overwritten on each refresh.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameCountdownComponent : MonoBehaviour
    {
        [SerializeField]
        private Text countdownText;

        [SerializeField]
        private Image shiedIcon;

        [SerializeField]
        private Image battleIcon;

        public void Setup(bool isBattle)
        {
            shiedIcon.gameObject.SetActive(!isBattle);
            battleIcon.gameObject.SetActive(isBattle);
        }

        public string TimeString
        {
            set { countdownText.text = value; }
        }
    }
}

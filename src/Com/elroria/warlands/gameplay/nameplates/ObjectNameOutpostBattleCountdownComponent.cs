/*
 * Wraps the four UI elements of an outpost battle nameplate, a resource icon and three texts,
 * behind read/write properties that pass straight through to the serialized Image and Text
 * components. ObjectNameComponent sets the icon once when the section is set up. It then rewrites
 * the battle time, the occupation time and the projected resource amount on each throttled update.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates
{
    public class ObjectNameOutpostBattleCountdownComponent : MonoBehaviour
    {
        [SerializeField]
        private Image resourceIcon;
        [SerializeField]
        private Text resourceAmountText;
        [SerializeField]
        private Text battleTimeText;
        [SerializeField]
        private Text occupationTimeText;

        public Sprite ResourceIcon {
            get {
                return resourceIcon.sprite;
            }
            set {
                resourceIcon.sprite = value;
            }
        }

        public string ResourceAmountText
        {
            get {
                return resourceAmountText.text;
            }
            set {
                resourceAmountText.text = value;
            }
        }

        public string BattleTimeText
        {
            get
            {
                return battleTimeText.text;
            }
            set
            {
                battleTimeText.text = value;
            }
        }

        public string OccupationTimeText
        {
            get
            {
                return occupationTimeText.text;
            }
            set
            {
                occupationTimeText.text = value;
            }
        }
    }
}

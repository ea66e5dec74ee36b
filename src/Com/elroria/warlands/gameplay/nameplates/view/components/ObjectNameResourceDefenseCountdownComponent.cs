/*
 * Holds the image and text pairs of a resource, defense and countdown nameplate line, exposed as
 * write-only setters that pass straight to the serialized UI. ObjectNameComponent sets the
 * resource image and both texts when the section is set up. It then rewrites the resource and time
 * texts on each countdown refresh.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameResourceDefenseCountdownComponent : MonoBehaviour
    {
        [SerializeField]
        private Image resourceImage;

        [SerializeField]
        private Text resourceText;

        [SerializeField]
        private Image defenseImage;

        [SerializeField]
        private Text defenseText;

        [SerializeField]
        private Image countdownImage;

        [SerializeField]
        private Text countdownText;

        public Sprite ResourceImage
        {
            set { resourceImage.sprite = value; }
        }

        public string ResourceText
        {
            set { resourceText.text = value; }
        }

        public Sprite DefenseImage
        {
            set { defenseImage.sprite = value; }
        }

        public string DefenseText
        {
            set { defenseText.text = value; }
        }

        public Sprite CountdownImage
        {
            set { countdownImage.sprite = value; }
        }

        public string TimeString
        {
            set { countdownText.text = value; }
        }
    }
}

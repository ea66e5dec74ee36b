/*
 * Shows a text next to either a hero icon or an honor icon. SetData makes exactly one of the two
 * icons active and writes the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameCountComponent : MonoBehaviour
    {
        [SerializeField]
        private Image heroIcon;

        [SerializeField]
        private Image honorIcon;

        [SerializeField]
        private Text textField;


        public void SetData(bool showHeroIcon, string text)
        {
            heroIcon.gameObject.SetActive(showHeroIcon);
            honorIcon.gameObject.SetActive(!showHeroIcon);

            textField.text = text;
        }
    }
}

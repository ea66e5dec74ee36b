/*
 * Unity component that exposes a Text label for dates, assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.chat.components
{
    public class ChatDivideItemComponent : MonoBehaviour
    {
        [SerializeField]
        private Text dateText;

        public Text DateText { get { return dateText; } }
    }
}

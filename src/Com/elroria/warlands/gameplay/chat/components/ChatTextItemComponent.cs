/*
 * Unity component that exposes a serialized Text label, assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.chat.components
{
    public class ChatTextItemComponent : MonoBehaviour
    {
        [SerializeField]
        private Text text;

        public Text Text { get { return text; } }
    }
}

/*
 * Unity component for a chat row naming a player: its setters write name and color into a
 * serialized Text, and it carries the player's id for callers.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.chat.components
{
    public class ChatPlayerItemComponent : MonoBehaviour
    {
        [SerializeField]
        private Text playerName;

        public int PlayerId { get; set; }

        public string Playername { set { this.playerName.text = value; } }
        public Color Color { set { this.playerName.color = value; } }
    }
}

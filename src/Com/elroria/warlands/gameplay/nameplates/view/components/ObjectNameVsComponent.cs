/*
 * Shows an attacker name and a defender name, each with its own color, and one of two battle
 * icons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.nameplates.view.components
{
    public class ObjectNameVsComponent : MonoBehaviour
    {
        [SerializeField]
        private Text attackerText;

        [SerializeField]
        private Text defenderText;
        
        [SerializeField]
        private Image attackBattleIcon;

        [SerializeField]
        private Image destructiveBattleIcon;
        
        /// <summary>
        /// The flag picks the icon: the destructive icon when true and the attack icon otherwise,
        /// so exactly one of them is active.
        /// </summary>
        public void Setup(string attacker, string defender, bool isDestructive)
        {
            attackerText.text = attacker;
            defenderText.text = defender;
            attackBattleIcon.gameObject.SetActive(!isDestructive);
            destructiveBattleIcon.gameObject.SetActive(isDestructive);
        }

        public void ApplyColor(Color attackerColor, Color defenderColor)
        {
            attackerText.color = attackerColor;
            defenderText.color = defenderColor;
        }
    }
}

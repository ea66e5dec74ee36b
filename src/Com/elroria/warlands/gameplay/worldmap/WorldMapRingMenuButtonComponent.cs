using com.elroria.warlands.ringMenu;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// World map ring menu button, keyed by its button type; it may show a timer text (empty hides
    /// it).
    /// </summary>
    public class WorldMapRingMenuButtonComponent : AUIRingMenuButton<WorldMapRingMenuButtonType>
    {
        public Text timerText;

        public void SetTimerText(string text)
        {
            if (timerText != null)
            {
                timerText.text = text;
                timerText.gameObject.SetActive(!string.IsNullOrEmpty(text));
            }
        }
    }
}

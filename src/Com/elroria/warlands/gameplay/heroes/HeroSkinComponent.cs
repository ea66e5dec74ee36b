using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Shows or hides a hero's models (its child objects) when heroes group on a tile or a battle
    /// hides its supporters; the hero's object itself stays, so it keeps its place and callbacks.
    /// </summary>
    public class HeroSkinComponent : MonoBehaviour
    {
        public bool IsShown { get; private set; } = true;

        public void StartFadeShow()
        {
            SetShown(true);
        }

        public void StartFadeHide()
        {
            SetShown(false);
        }

        private void SetShown(bool shown)
        {
            IsShown = shown;
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(shown);
            }
        }
    }
}

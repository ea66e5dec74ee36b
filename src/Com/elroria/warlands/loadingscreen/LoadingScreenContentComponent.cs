using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.loadingscreen
{
    /// <summary>
    /// One loading screen layout (splash or loading) that LoadingScreenManager can show: it owns
    /// the bar and the text naming the current initialization step.
    /// </summary>
    public class LoadingScreenContentComponent : MonoBehaviour
    {
        [SerializeField]
        private LoadingScreenContentType contentType;

        // Among contents of the same type the manager shows the one with the highest priority.
        [SerializeField]
        private int priority;

        [SerializeField]
        private Slider bar;

        [SerializeField]
        private Text loadingText;

        public LoadingScreenContentType ContentType { get { return contentType; } }

        public int Priority { get { return priority; } }

        public bool IsVisible { get { return gameObject.activeSelf; } }

        public void SetVisibility(bool visible)
        {
            // Logged (without the engine nothing shows it).
            Debug.Log("Loading screen: " + name + (visible ? " shown" : " hidden"));
            gameObject.SetActive(visible);
        }

        public void UpdateBar(float percent)
        {
            if (bar != null)
            {
                bar.value = Mathf.Clamp01(percent);
            }
        }

        public void UpdateLoadingText(InitializationStep step)
        {
            if (loadingText != null)
            {
                loadingText.text = step == InitializationStep.None ? string.Empty : step.ToString();
            }
        }
    }
}

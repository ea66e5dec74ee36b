/*
 * Toggle counterpart of AudioButtonComponent: plays the click sound on each value change of the
 * attached Toggle, and the greyed-out sound for pointer clicks on a toggle that is disabled or not
 * interactable.
 */
using com.elroria.warlands.audio.vos;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.audio.enums;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.audio.components
{
    [RequireComponent(typeof(Toggle))]
    public class AudioToggleComponent : AAudioComponent, IPointerClickHandler
    {
        [Tooltip("Play this sound when user click on the attached button")]
        [SerializeField]
        private AudioClipVO click = new AudioClipVO(AudioClipType.GenericClick, AudioGroupType.Sound);

        private Toggle button;

        public AudioClipVO Click
        {
            get { return click; }
            set { click = value; }
        }

        protected override void Awake()
        {
            button = GetComponent<Toggle>();
        }

        protected override void OnEnable()
        {
            // Added on enable and removed on disable, so repeated enables do not stack listeners.
            button.onValueChanged.AddListener(OnButtonClick);
        }

        protected override void OnDisable()
        {
            button.onValueChanged.RemoveListener(OnButtonClick);
        }

        /// <summary>
        /// Runs for both on and off transitions, and for changes made from code through isOn.
        /// </summary>
        private void OnButtonClick(bool value)
        {
            AudioPlayer.Instance.Play(click);
        }

        /// <summary>
        /// A non-interactable toggle does not change value, so in that case only this handler
        /// produces a sound.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (button != null)
            {
                if (!button.enabled || !button.interactable)
                {
                    AudioPlayer.Instance.Play(new AudioClipVO(AudioClipType.GenericGreyedOutButton, AudioGroupType.Sound));
                }
            }
        }
    }
}

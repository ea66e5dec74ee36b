/*
 * Plays a configurable click sound through AudioPlayer whenever the attached Button fires onClick,
 * and a greyed-out sound when a pointer click lands on a button that is disabled or not
 * interactable.
 */
using com.elroria.warlands.audio.vos;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.audio.enums;
using UnityEngine.EventSystems;

namespace com.elroria.warlands.audio.components
{
    [RequireComponent(typeof(Button))]
    public class AudioButtonComponent : AAudioComponent, IPointerClickHandler
    {
        [Tooltip("Play this sound when user click on the attached button")]
        [SerializeField]
        private AudioClipVO click = new AudioClipVO(AudioClipType.GenericClick, AudioGroupType.Sound);

        private Button button;

        public AudioClipVO Click
        {
            get { return click; }
            set { click = value; }
        }

        protected override void Awake()
        {
            button = GetComponent<Button>();
        }

        /// <summary>
        /// Added on enable and removed on disable, so a disabled component stays silent and
        /// repeated enables do not stack listeners; Awake must have set button first.
        /// </summary>
        protected override void OnEnable()
        {
            button.onClick.AddListener(OnButtonClick);
        }

        protected override void OnDisable()
        {
            button.onClick.RemoveListener(OnButtonClick);
        }

        private void OnButtonClick()
        {
            AudioPlayer.Instance.Play(click);
        }

        /// <summary>
        /// Button.onClick does not fire for a non-interactable button, so this handler supplies the
        /// sound in that case; for a given click only one of the two sounds plays.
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

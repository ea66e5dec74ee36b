/*
 * Plays a scroll-and-slide sound through AudioPlayer on each onValueChanged of the attached
 * Slider, including value changes made from code that raise the event.
 */
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.audio.components
{
    [RequireComponent(typeof(Slider))]
    public class AudioSliderComponent : AAudioComponent
    {
        /// <summary>
        /// Unity does not serialize readonly fields, so the inspector cannot change this sound and
        /// the initializer value is used.
        /// </summary>
        [SerializeField]
        [Tooltip("The Sound when the slider change")]
        private readonly AudioClipVO sliderChange = new AudioClipVO(AudioClipType.GenericScrollAndSlide, AudioGroupType.Sound);

        private Slider slider;

        protected override void Awake()
        {
            slider = GetComponent<Slider>();
        }

        protected override void OnEnable()
        {
            // Paired with the removal in OnDisable so listeners do not stack across enables.
            slider.onValueChanged.AddListener(OnSliderValueChange);
        }

        protected override void OnDisable()
        {
            slider.onValueChanged.RemoveListener(OnSliderValueChange);
        }

        private void OnSliderValueChange(float value)
        {
            AudioPlayer.Instance.Play(sliderChange);
        }
    }
}

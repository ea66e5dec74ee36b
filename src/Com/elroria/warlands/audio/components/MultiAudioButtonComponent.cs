/*
 * Button click sound picked from a serialized list by index.
 */
using com.elroria.warlands.audio.vos;
using UnityEngine;

namespace com.elroria.warlands.audio.components
{
    public class MultiAudioButtonComponent : AudioButtonComponent
    {
        [SerializeField]
        [Tooltip("A list of all audios that can play on the button action")]
        private AudioClipVO[] audios;

        public int Index
        {
            set
            {
                if (audios != null && audios.Length > 0)
                {
                    // Out-of-range indexes clamp, so 7 with three entries picks the last; a null
                    // or empty list leaves Click unchanged.
                    Click = audios[Mathf.Clamp(value, 0, audios.Length - 1)];
                }
            }
        }
    }
}

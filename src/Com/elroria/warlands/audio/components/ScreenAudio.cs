/*
 * Serializable pair of sounds a screen plays through AudioPlayer when opened and closed; a type of
 * None keeps that side silent.
 */
using System;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using UnityEngine;

namespace com.elroria.warlands.audio.components
{
    [Serializable]
    public class ScreenAudio
    {
        [Tooltip("the audio when the screen is enable")]
        [SerializeField]
        private AudioClipVO openAudio;

        [Tooltip("the audio when the screen is disable")]
        [SerializeField]
        private AudioClipVO closeAudio;

        public void OpenScreenPlay()
        {
            // AudioPlayer.Play also ignores None, so this check only skips the call.
            if (openAudio.AudioClipType != AudioClipType.None)
            {
                AudioPlayer.Instance.Play(openAudio);
            }
        }

        public void CloseScreenPlay()
        {
            if (closeAudio.AudioClipType != AudioClipType.None)
            {
                AudioPlayer.Instance.Play(closeAudio);
            }
        }

    }
}

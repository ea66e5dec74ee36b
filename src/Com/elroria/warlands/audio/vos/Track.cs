/*
 * Pairs one clip description with an AudioSource and reports whether that clip still counts as
 * playing. The constructor routes the source to a mixer group, moves it to the clip's position and
 * enables looping for any loop count other than 1. Play records the start time, so IsPlaying can
 * end a looping source after Loop clip lengths.
 */
using UnityEngine.Audio;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.utils;
using UnityEngine;

namespace com.elroria.warlands.audio.vos {
    public class Track {
        private readonly AudioClipVO audioClip;
        private readonly AudioSource audioSource;
        private float startTime;

        public Track(AudioClipVO audioClip, AudioSource audioSource, AudioMixerGroup audioGroup) {
            this.audioClip = audioClip;
            this.audioSource = audioSource;
            audioSource.outputAudioMixerGroup = audioGroup;
            audioSource.transform.position = audioClip.Position;
            audioSource.loop = audioClip.Loop != 1;
            // Until Play is called, the time limit is effectively infinite.
            startTime = float.MaxValue;
        }

        private bool InTime {
            // Example: a 2 s clip with Loop 3 started at 10 s counts as playing until 16 s, even
            // though the source itself keeps looping.
            get { return audioClip.Loop < 0 || TimeUtil.RealTimeSinceStartup < startTime + ClipLength * audioClip.Loop; }
        }

        public bool IsPlaying {
            get {
                // InTime is checked last because ClipLength reads audioSource.clip, which the
                // earlier checks ensure is set; the Unity object checks also return false once the
                // source is destroyed.
                return audioSource && audioSource.clip && audioSource.isPlaying && InTime;
            }
        }

        private float ClipLength {
            get { return audioSource.clip.length; }
        }

        public void Play(AudioClip clip) {
            startTime = TimeUtil.RealTimeSinceStartup;
            audioSource.clip = clip;
            audioSource.Play();
        }

        public void Stop() {
            audioSource.Stop();
            // With the clip cleared, IsPlaying reports false from now on.
            audioSource.clip = null;
            audioSource.outputAudioMixerGroup = null;
        }

        public GameObject GameObject {
            get { return audioSource.gameObject; }
        }

        public AudioClipType AudioClipType {
            get { return audioClip.AudioClipType; }
        }

        public override string ToString() {
            return AudioClipType.ToString();
        }
    }
}

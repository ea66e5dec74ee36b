/*
 * Singleton that plays AudioClipVO requests on pooled AudioSources routed through per-group mixer
 * groups. Play takes a source from the pool, wraps it in a Track, and asks the sibling
 * AudioCachingComponent for the clip; the clip comes back through ResponseAudioAsset, at once if
 * cached or after loading, and OnAudioLoaded starts the track. Update returns finished tracks to
 * the pool, and group volumes are kept in PlayerPrefs under the group name followed by Volume.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.utils.pooling;

namespace com.elroria.warlands.audio.components
{
    [RequireComponent(typeof(PoolComponent))]
    [RequireComponent(typeof(AudioCachingComponent))]
    public class AudioPlayer : Singleton<AudioPlayer>
    {
        [SerializeField]
        [Tooltip("The Unity audio mixer")]
        private AudioMixer audioMixer;

        private AudioCachingComponent audioCache;

        private Dictionary<AudioGroupType, AudioMixerGroup> audioMixerGroups;

        private IGameObjectPool pool;

        private List<Track> tracks;

        protected override void Awake()
        {
            base.Awake();
            audioCache = GetComponent<AudioCachingComponent>();
            pool = GetComponent<IGameObjectPool>();
            audioMixerGroups = new Dictionary<AudioGroupType, AudioMixerGroup>();
            tracks = new List<Track>();
        }


        /// <summary>
        /// Groups are read in Start: each group matching the Master name is parsed into
        /// AudioGroupType, gets its saved volume pushed to the mixer, and is stored for lookup;
        /// Dictionary.Add throws if two groups map to the same enum value.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            var groups = audioMixer.FindMatchingGroups(AudioGroupType.Master.ToString());
            for (int i = 0; i < groups.Length; i++)
            {
                AudioGroupType group = groups[i].name.ToEnum<AudioGroupType>();
                // For the Master group this yields MasterVolume, used both as the exposed mixer
                // parameter and as the PlayerPrefs key.
                string volume = group + "Volume";
                groups[i].audioMixer.SetFloat(volume, Volume(group));
                audioMixerGroups.Add(group, groups[i]);
            }
        }

        protected void OnEnable()
        {
            audioCache.ResponseAudioAsset += OnAudioLoaded;
        }

        protected void OnDisable()
        {
            audioCache.ResponseAudioAsset -= OnAudioLoaded;
        }
        protected void Update()
        {
            // Stop removes from tracks while this loop runs forward, so the entry after a removed
            // one is skipped this frame and checked on the next. Stop looks tracks up by clip
            // type, so it removes the first listed track of that type.
            for (int i = 0; i < tracks.Count; i++)
            {
                Track track = tracks[i];
                if (!track.IsPlaying)
                {
                    Stop(track.AudioClipType);
                }
            }
        }

        public float Volume(AudioGroupType group)
        {
            // Returns 0 when nothing has been saved; IsMuted treats -80 or lower as muted, which
            // is the value Mute writes.
            return PlayerPrefs.GetFloat(group + "Volume", 0f);
        }

        public bool IsMuted(AudioGroupType group)
        {
            return Volume(group) <= -80f;
        }

        /// <summary>
        /// Nothing plays when the VO is null, its type is None, or it is unique while a track of
        /// the same type is still listed.
        /// </summary>
        public void Play(AudioClipVO audioClipVO)
        {
            AudioSource audioSource = GetAudioSourceFromAudioClip(audioClipVO);
            if (audioSource)
            {
                Track track = new Track(audioClipVO, audioSource, GetAudioMixerGroupByType(audioClipVO.AudioGroup));
                tracks.Add(track);
                audioCache.RequestAudioAsset(track);
            }
        }

        public void Mute(AudioGroupType groupType, bool enable)
        {
            AudioMixerGroup group;
            // enable true writes 0 and false writes -80, so enable means audible; an unknown group
            // changes neither the mixer nor PlayerPrefs.
            float value = enable ? 0f : -80f;
            if (audioMixerGroups.TryGetValue(groupType, out group))
            {
                string format = groupType + "Volume";
                group.audioMixer.SetFloat(format, value);
                PlayerPrefs.SetFloat(format, value);
            }
        }

        public void Stop(AudioClipType clip)
        {
            Track track = GetAudioByType(clip);
            if (track != null)
            {
                track.Stop();
                pool.SetIntoPool(track.GameObject);
                tracks.Remove(track);
            }
        }

        /// <summary>
        /// Only warms the cache; no track is created, so the clip is not played when it arrives
        /// unless a track of that type is already pending.
        /// </summary>
        public void PreloadAudioClip(AudioClipType clip)
        {
            if (clip != AudioClipType.None)
            {
                audioCache.RequestAsset(clip.ToString());
            }
        }

        private void OnAudioLoaded(Track track, AudioClip audioClip)
        {
            if (track != null && audioClip != null)
            {
                track.Play(audioClip);
            }
        }

        private AudioSource GetAudioSourceFromAudioClip(AudioClipVO audioClipVO)
        {
            if (audioClipVO == null || audioClipVO.AudioClipType == AudioClipType.None)
            {
                return null;
            }
            // A unique clip is refused while any listed track has the same type, including one
            // still waiting for its clip.
            if (audioClipVO.IsUnique)
            {
                for (int i = 0; i < tracks.Count; i++)
                {
                    Track track = tracks[i];
                    if (audioClipVO.AudioClipType == track.AudioClipType)
                    {
                        return null;
                    }
                }
            }
            // Expects every pooled object to carry an AudioSource.
            return pool.GetFromPool().GetComponent<AudioSource>();
        }

        private Track GetAudioByType(AudioClipType clip)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                if (tracks[i].AudioClipType == clip)
                {
                    return tracks[i];
                }
            }
            return null;
        }

        private AudioMixerGroup GetAudioMixerGroupByType(AudioGroupType type)
        {
            AudioMixerGroup group;
            audioMixerGroups.TryGetValue(type, out group);
            return group;
        }
    }
}

/*
 * Serves AudioClips to Track requests: each request registers the track as pending, looks the clip
 * up by the name of its AudioClipType, and is answered at once from the cache or later when the
 * provider's load reaches CacheAsset. An answer is matched to a pending track by parsing the
 * clip's name back into AudioClipType, so a clip is paired by its name, not by the id it was
 * requested under.
 */
using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using com.elroria.warlands.audio.enums;

namespace com.elroria.warlands.audio.components
{
    /// <summary>
    /// Caching of AudioClips.
    /// </summary>
    public class AudioCachingComponent : AssetCachingComponent<AudioClip>
    {
        #region Public Properties
        /// <summary>
        /// A plain delegate field so AudioPlayer can invoke it directly.
        /// </summary>
        public GenericEvent<Track> RequestAudioAsset;
        public event GenericEvent<Track, AudioClip> ResponseAudioAsset;
        #endregion

        #region Private Properties

        private List<Track> audios;

        #endregion

        protected override void Awake()
        {
            base.Awake();
            audios = new List<Track>();
        }

        protected void OnEnable()
        {
            RequestAudioAsset += OnLoadAudioAsset;
        }

        protected void OnDisable()
        {
            // Assigning null drops every handler on the field, not only OnLoadAudioAsset.
            RequestAudioAsset = null;
        }

        private void OnLoadAudioAsset(Track vo)
        {
            audios.Add(vo);
            // RequestAsset returns a cached clip or null; on null the clip arrives later through
            // CacheAsset, which answers the track then.
            AudioClip clip = RequestAsset(vo.AudioClipType.ToString());
            if (clip)
            {
                AudioAssetLoaded(clip);
            }
        }

        protected override void CacheAsset(string assetId, AudioClip asset)
        {
            base.CacheAsset(assetId, asset);
            AudioAssetLoaded(asset);
        }
        
        private void AudioAssetLoaded(AudioClip asset)
        {
            // Each loaded clip answers and removes only the first pending track of its type;
            // further pending tracks of the same type wait for another answer.
            Track track = GetAudioByType(asset.name.ToEnum<AudioClipType>());
            if (track != null)
            {
                audios.Remove(track);
                ResponseAudioAsset.Fire(track, asset);
            }
        }

        private Track GetAudioByType(AudioClipType clip)
        {
            for (int i = 0; i < audios.Count; i++)
            {
                if (audios[i].AudioClipType == clip)
                {
                    return audios[i];
                }
            }
            return null;
        }
    }
}

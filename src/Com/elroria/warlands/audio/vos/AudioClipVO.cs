/*
 * Defines the serializable clip descriptions that the audio commands pick from configuration or
 * build as fallbacks. The base type holds the clip name, mixer group, uniqueness flag and loop
 * count, plus a world Position that is not serialized. Each subclass adds one key field that a
 * command compares against game data to choose an entry. Entries set in the Inspector carry their
 * keys, while instances built in code leave the key at its default.
 */
using System;
using com.elroria.warlands.audio.attribute;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.gameplay.balancing.attributes;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.audio.vos {
    [Serializable]
    public class AudioClipVO {
        /// <summary>
        /// Stored as the enum's name rather than its numeric value, so serialized data refers to
        /// clips by name; AudioClipType parses the name back.
        /// </summary>
        [SerializeField, Tooltip("The Audio clip to play"), AudioClip] private string clip;
        [SerializeField, Tooltip("The audio group for the order")] private AudioGroupType group;
        [SerializeField, Tooltip("Can only one of this audio playing at the same time?")] protected bool isUnique;
        /// <summary>
        /// Track treats a negative count as unlimited, 1 as a single unlooped play, and any other
        /// value as that many clip lengths of looping.
        /// </summary>
        [SerializeField, Tooltip("The amount of playing (-1 == infinity)")] protected int loop = 1;

        public AudioClipVO(AudioClipType clip, AudioGroupType group){
            this.clip = clip.ToString();
            this.group = group;
            // Example: a Music clip gets Int32.MaxValue loops, which is effectively endless; a
            // clip in any other group plays once.
            this.loop = group == AudioGroupType.Music ? Int32.MaxValue : 1;
            // Only Sound clips may overlap; every other group, including Master and Music, is
            // marked unique.
            isUnique = group != AudioGroupType.Sound;
        }

        /// <summary>
        /// Unlike the two-argument constructor, this one takes the loop count as given, so a Music
        /// clip built here plays a fixed number of times.
        /// </summary>
        public AudioClipVO(AudioClipType clip, AudioGroupType group, Vector3 position, int loop)
        {
            this.clip = clip.ToString();
            this.group = group;
            this.loop = loop;
            this.Position = position;
            isUnique = group != AudioGroupType.Sound;
        }

        /// <summary>
        /// Not serialized, so configured entries sit at the origin until a caller sets this, as
        /// WorldmapSelectionAudioCommand does.
        /// </summary>
        public Vector3 Position { get; set; }

        public AudioClipType AudioClipType {
            // A null or empty name maps to None.
            get { return string.IsNullOrEmpty(clip) ? AudioClipType.None : clip.ToEnum<AudioClipType>(); }
        }

        public int Loop {
            get { return loop; }
            set { loop = value; }
        }

        public AudioGroupType AudioGroup {
            get { return group; }
            set { group = value; }
        }

        public bool IsUnique {
            get { return isUnique; }
            set { isUnique = value; }
        }

        public override string ToString() {
            return AudioClipType.ToString();
        }
    }

    [Serializable]
    public class BuildingAudioClipVO : AudioClipVO {
        [Tooltip("The name of the building (xml)") , BuildingName]
        [SerializeField] private string buildingName;

        public BuildingAudioClipVO(AudioClipType clip, AudioGroupType group) : base(clip, group) {
        }

        public BuildingAudioClipVO(AudioClipType clip, AudioGroupType group, Vector3 position, int loop) : base(clip, group, position, loop) {
        }

        public string BuildingName {
            get { return buildingName; }
        }
    }

    [Serializable]
    public class CastleAudioClipVO : AudioClipVO {
        [FactionId, Tooltip("The faction id (xml)")] [SerializeField]
        private int factionId;

        public CastleAudioClipVO(AudioClipType clip, AudioGroupType group) : base(clip, group) {
        }

        public CastleAudioClipVO(AudioClipType clip, AudioGroupType group, Vector3 position, int loop) : base(clip, group, position, loop) {
        }

        public int FactionID {
            get { return factionId; }
        }
    }

    [Serializable]
    public class HeroAudioClipVO : AudioClipVO {
        [SerializeField, Tooltip("The hero skin id (xml)"), HeroSkinId] private int heroSkin;

        public HeroAudioClipVO(AudioClipType clip, AudioGroupType group) : base(clip, group) {
        }

        public HeroAudioClipVO(AudioClipType clip, AudioGroupType group, Vector3 position, int loop) : base(clip, group, position, loop) {
        }

        public int HeroSkin {
            get { return heroSkin; }
        }
    }

    [Serializable]
    public class SceneAudioClipVO : AudioClipVO {
        [SerializeField, Tooltip("The kingdom type")] private KingdomType kingdomType;

        public SceneAudioClipVO(AudioClipType clip, AudioGroupType group) : base(clip, group) {
        }

        public SceneAudioClipVO(AudioClipType clip, AudioGroupType group, Vector3 position, int loop) : base(clip, group, position, loop) {
        }

        public KingdomType KingdomType {
            get { return kingdomType; }
        }
    }
}

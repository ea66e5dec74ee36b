/*
 * ScriptableObject asset that bundles the audio configuration sections for buildings, heroes,
 * castles and scenes, each edited in the inspector. Each getter returns the serialized section
 * object itself, so changes made through it alter the loaded asset in memory.
 */
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using UnityEngine;

namespace com.elroria.warlands.audio.config
{
    public class AudioClipConfigutation : ScriptableObject
    {
        [Tooltip("configuration for buildings")]
        [SerializeField]
        private AudioClipBuildingsConfiguration buildingsConfiguration;

        [SerializeField]
        [Tooltip("Configuration for heroes")]
        private AudioClipHeroesConfiguration heroesConfiguration;

        [SerializeField]
        [Tooltip("Configuration for castles")]
        private AudioClipCastleConfiguration castleConfiguration;

        [SerializeField]
        [Tooltip("Configuration for scenes")]
        private AudioClipSceneConfiguration sceneConfiguration;

        public AudioClipBuildingsConfiguration Buildings
        {
            get { return buildingsConfiguration; }
        }

        public AudioClipHeroesConfiguration Heroes
        {
            get { return heroesConfiguration; }
        }

        public AudioClipCastleConfiguration Castles
        {
            get { return castleConfiguration; }
        }

        public AudioClipSceneConfiguration Scenes
        {
            get { return sceneConfiguration; }
        }
    }
}

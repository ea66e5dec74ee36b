/*
 * On each level load, plays one background clip and one ambience clip matched to the player's
 * current kingdom. Both scene lists are scanned in order, and the first entry with the same
 * KingdomType is used. The injected Scene value is not consulted, so the choice depends only on
 * the kingdom.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.config;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.utils;
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace com.elroria.warlands.audio.controller {
    public class SceneChangeAudioCommand : Command {
        [Inject]
        public SceneEnum Scene { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        public override void Execute() {
            AudioPlay(GetAudio(AudioClipConfiguration.Scenes.Backgrounds));

            AudioPlay(GetAudio(AudioClipConfiguration.Scenes.Ambiences));
        }

        private void AudioPlay(AudioClipVO audio) {
            if (audio != null) {
                Singleton<AudioPlayer>.Instance.Play(audio);
            }
        }

        private SceneAudioClipVO GetAudio(List<SceneAudioClipVO> audios) {

            for (int i = 0; i < audios.Count; i++) {
                if (KingdomType == audios[i].KingdomType) return audios[i];
            }

            // Because GetAudio always returns an object, a kingdom with no entries still reaches
            // Play, with a None clip in the Master group.
            return new SceneAudioClipVO(AudioClipType.None, AudioGroupType.Master);

        }

        private AudioClipConfigutation AudioClipConfiguration {
            get { return GameConfigurations.Instance.AudioClipConfiguration; }
        }

        /// <summary>
        /// Read from the entity model on every comparison, so both lookups use whatever kingdom is
        /// current when Execute runs.
        /// </summary>
        private KingdomType KingdomType {
            get { return GameEntityModel.CurrentKingdomType; }
        }
    }
}

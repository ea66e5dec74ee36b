/*
 * Plays a hero's selection clip when the selected hero changes. The injected hero id is resolved
 * within the current kingdom, and the hero's skin id picks the first SelectHeroes entry with a
 * matching HeroSkin. If the hero cannot be found, nothing plays.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils;
using strange.extensions.command.impl;

namespace com.elroria.warlands.audio.controller {
    public class HeroChangeAudioCommand : Command {
        [Inject]
        public int NewHeroId { private get; set; }

        [Inject]
        public IHeroModelReader HeroDataModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        public override void Execute() {
            HeroVO heroVo = HeroDataModel.GetWorldObject(GameEntityModel.CurrentKingdomType, NewHeroId);

            if (heroVo != null) {
                Singleton<AudioPlayer>.Instance.Play(GetAudioBySkinId(heroVo.SkinID));
            }
        }

        private HeroAudioClipVO GetAudioBySkinId(int id) {
            var audios = AudioClipConfiguration.Heroes.SelectHeroes;
            for(int i = 0;i<audios.Count;i++){
                if (id == audios[i].HeroSkin) return audios[i];
            }

            // An unmatched skin yields a None clip in the Master group rather than null, so Play
            // is still called; because Master is not Sound, this clip is unique and plays once.
            return new HeroAudioClipVO(AudioClipType.None, AudioGroupType.Master);
        }

        private warlands.audio.config.AudioClipConfigutation AudioClipConfiguration {
            get { return gameplay.configuration.GameConfigurations.Instance.AudioClipConfiguration; }
        }
    }
}

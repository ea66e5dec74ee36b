/*
 * Plays the start-battle clip of the hero leading the attack when a battle begins. The battle is
 * looked up by the injected id, and the main attacker's skin id selects the first StartBattles
 * entry with that skin. Nothing plays if the battle is unknown or has no main attacker.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.utils;
using strange.extensions.command.impl;

namespace com.elroria.warlands.audio.controller {
    public class BattleStartedAudioCommand : Command {
        [Inject]
        public int BattleID { private get; set; }

        [Inject]
        public BattleModel BattleModel { get; set; }

        public override void Execute() {
            BattleVO battleVo;
            if (BattleModel.TryGetBattleVoById(BattleID, out battleVo) && battleVo.MainAttacker != null) {
                Singleton<AudioPlayer>.Instance.Play(GetAudioBySkinId(battleVo.MainAttacker.SkinId));
            }
        }

        private HeroAudioClipVO GetAudioBySkinId(int id) {
            var audios = AudioClipConfiguration.Heroes.StartBattles;
            for(int i = 0;i<audios.Count;i++){
                if (id == audios[i].HeroSkin) return audios[i];
            }
            // Without a configured entry for the skin, a generic click sound in the Sound group
            // plays instead of silence.
            return new HeroAudioClipVO(enums.AudioClipType.GenericClick, enums.AudioGroupType.Sound);
        }

        private warlands.audio.config.AudioClipConfigutation AudioClipConfiguration {
            get { return gameplay.configuration.GameConfigurations.Instance.AudioClipConfiguration; }
        }
    }
}

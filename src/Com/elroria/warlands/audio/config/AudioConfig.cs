/*
 * Wires gameplay signals to audio commands in StrangeIoC and defines two serializable groups of
 * clip lists that those commands search. When a tile selection, battle start, level load, building
 * tab or hero change signal is dispatched, the bound command runs and plays a clip chosen from the
 * audio configuration. The hero and scene configuration classes only expose their Inspector-set
 * lists. Each command scans a list for the first entry whose key matches the current hero skin or
 * kingdom, and falls back to a clip built in code when none matches.
 */
using com.elroria.warlands.audio.controller;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.startup.signal;
using strange.extensions.command.api;

namespace com.elroria.warlands.audio.config {
    [System.Serializable]
    public class AudioClipHeroesConfiguration {
        /// <summary>
        /// Searched by skin id in HeroChangeAudioCommand and WorldmapSelectionAudioCommand; the
        /// first entry with a matching HeroSkin wins, so later duplicates are never played.
        /// </summary>
        [UnityEngine.SerializeField, UnityEngine.Tooltip("it is playing when the hero is selected")]
        private System.Collections.Generic.List<HeroAudioClipVO> selectHeroes;

        /// <summary>
        /// Searched by BattleStartedAudioCommand using the skin id of the battle's main attacker.
        /// </summary>
        [UnityEngine.Tooltip("it is playing when a hero start the battle"), UnityEngine.SerializeField]
        private System.Collections.Generic.List<HeroAudioClipVO> startBattles;

        public System.Collections.Generic.List<HeroAudioClipVO> SelectHeroes {
            get { return selectHeroes; }
        }

        public System.Collections.Generic.List<HeroAudioClipVO> StartBattles {
            get { return startBattles; }
        }
    }

    [System.Serializable]
    public class AudioClipSceneConfiguration {
        /// <summary>
        /// SceneChangeAudioCommand plays the first background and the first ambience whose
        /// KingdomType equals the current kingdom, so one scene change can start two clips.
        /// </summary>
        [UnityEngine.SerializeField, UnityEngine.Tooltip("it is playing when change the scene")]
        private System.Collections.Generic.List<SceneAudioClipVO> backgrounds;
        [UnityEngine.Tooltip("it is playing when change the scene"), UnityEngine.SerializeField]
        private System.Collections.Generic.List<SceneAudioClipVO> ambiences;

        public System.Collections.Generic.List<SceneAudioClipVO> Backgrounds {
            get { return backgrounds; }
        }

        public System.Collections.Generic.List<SceneAudioClipVO> Ambiences {
            get { return ambiences; }
        }
    }

    public class AudioConfig : AGameplayConfig {
        public override void SetupCommandBindings(ICommandBinder commandBinder) {
            // Pooled makes StrangeIoC reuse command instances for tile selection instead of
            // creating a new one for every signal.
            commandBinder.Bind<TileSelectedSignal>().To<WorldmapSelectionAudioCommand>().Pooled();
            commandBinder.Bind<BattleStartedSignal>().To<BattleStartedAudioCommand>();
            commandBinder.Bind<LevelLoadedSignal>().To<SceneChangeAudioCommand>();
            commandBinder.Bind<BuildingTabbedSignal>().To<BuildingSelectedAudioCommand>();
            commandBinder.Bind<ChangeSelectedHeroSignal>().To<HeroChangeAudioCommand>();
        }
    }
}

/*
 * Plays a sound when a building is selected. The clip is the first SelectBuildings entry whose
 * BuildingName equals the selected building's name as an exact string match, or the ring-menu
 * opening sound if no entry matches.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils;
using strange.extensions.command.impl;

namespace com.elroria.warlands.audio.controller {
    public class BuildingSelectedAudioCommand : Command {
        [Inject]
        public BuildingInteractionVO SelectedBuilding { private get; set; }

        public override void Execute() {
             // SelectedBuilding must be injected non-null, since its Name is read without a check.
             Singleton<AudioPlayer>.Instance.Play(GetAudioByBuildingName(SelectedBuilding.Name));
        }

        private AudioClipVO GetAudioByBuildingName(string buildingName) {
            var audios = AudioClipConfiguration.Buildings.SelectBuildings;
            for(int i = 0;i<audios.Count;i++){
                if (buildingName == audios[i].BuildingName) return audios[i];
            }

            // Built in the Sound group, so this fallback plays once and is not marked unique.
            return new AudioClipVO(AudioClipType.OpenRingmenu, AudioGroupType.Sound);
        }


        private warlands.audio.config.AudioClipConfigutation AudioClipConfiguration {
            get { return gameplay.configuration.GameConfigurations.Instance.AudioClipConfiguration; }
        }


    }
}

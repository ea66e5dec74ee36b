/*
 * Plays a positional sound when a world-map tile is selected. Execute collects the objects on the
 * tile, sorts them with the castle comparer and walks them in that order. The first area whose
 * castle is known yields its faction's clip. A hero yields its skin's clip only when it is the
 * hero currently selected in the player's own active area. The clip is placed at the tile centre
 * in world space, and when no object produces a clip a single ring-menu sound plays at the same
 * spot.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.comparer;
using com.elroria.warlands.utils.helpers;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.audio.controller {
    public class WorldmapSelectionAudioCommand : Command {
        [Inject]
        public IntVector2 SelectedPosition { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public IHeroModelReader HeroModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public ICastleModelReader CastleModel { private get; set; }

        public override void Execute() {
            var worldObjects = WorldMapObjectModel.GetObjectsInPosition(SelectedPosition);

            var audio = GetAudioFromSelectedPosition(worldObjects);
            var position = WorldMapHelper.HexCoordinateToUnityPosition(SelectedPosition, TilePositionType.Center);

            if (audio != null) {
                // Position is not serialized, so a clip taken from configuration would otherwise
                // play at the origin.
                audio.Position = position;

                Singleton<AudioPlayer>.Instance.Play(audio);
            } else {
                Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.OpenRingmenu, AudioGroupType.Sound, position, 1));
            }
        }

        private AudioClipVO GetAudioFromSelectedPosition(System.Collections.Generic.List<WorldMapObjectIdentifier> worldObjects) {
            // Sort reorders the list from GetObjectsInPosition in place; the comparer's order
            // decides which object's sound wins when several share a tile.
            worldObjects.Sort(new WorldmapObjectCastleComparer(SortOrder.Ascending));

            for (var i = 0; i < worldObjects.Count; i++) {
                var model = worldObjects[i];
                switch (model.ObjectType) {
                case DataEntityTypeType.AREA:

                    var castleVo = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, model.Id);

                    // GetAudioByFactionId never returns null, so a known castle always ends the
                    // search, even when its faction has no configured clip and a None clip
                    // results.
                    if (castleVo != null) return GetAudioByFactionId(castleVo.FactionId);
                    break;
                case DataEntityTypeType.HERO:

                    // Entity id of the hero selected in the player's own area; hero objects on the
                    // tile with any other id are skipped.
                    int id = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;

                    var heroVo = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, model.Id);

                    if (heroVo != null && heroVo.ID == id) return GetAudioBySkinId(heroVo.SkinID);

                    break;
                }
            }
            // Reached only when the tile holds no area with a known castle and no selected hero;
            // Execute then plays the ring-menu sound.
            return null;
        }

        private CastleAudioClipVO GetAudioByFactionId(int id){
            var audios = AudioClipConfiguration.Castles.SelectCastle;
            for(int i = 0;i<audios.Count;i++){
                if (id == audios[i].FactionID) return audios[i];
            }

            return new CastleAudioClipVO(AudioClipType.None, AudioGroupType.Master);
        }

        private HeroAudioClipVO GetAudioBySkinId(int id) {
            var audios = AudioClipConfiguration.Heroes.SelectHeroes;
            for(int i = 0;i<audios.Count;i++){
                if (id == audios[i].HeroSkin) return audios[i];
            }
            
            return new HeroAudioClipVO(AudioClipType.None, AudioGroupType.Master);
        }

        private warlands.audio.config.AudioClipConfigutation AudioClipConfiguration {
            get { return gameplay.configuration.GameConfigurations.Instance.AudioClipConfiguration; }
        }
    }
}

/*
 * Applies the server's reply to a castle relocation request. On an OK status it stores the new
 * cooldown on the active area and closes the relocation dialog. It then pushes every own hero's
 * position while briefly selecting each one, restores the earlier selection, and plays a placement
 * sound at the new castle tile. On an error it closes the same dialog and opens a confirmation
 * dialog keyed by the numeric status code.
 */
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class RelocateAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseRelocateAreaNetwork>
    {
        [Inject]
        public CloseDialogSignal CloseDialogSignal { private get; set; }

        [Inject]
        public SelectedHeroChangedSignal SelectedHeroChangedSignal { private get; set; }

        [Inject]
        public HeroModel HeroModel { get; set; }

        [Inject]
        public ForceHeroPositionSignal ForceHeroPositionSignal { private get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }


        /// <summary>
        /// Only the OK status does anything here; any other status leaves models, dialogs and
        /// heroes untouched.
        /// </summary>
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // Converted up front because the final sound call needs the new castle tile,
                // turned from a hex coordinate into a Unity world position at the tile centre.
                var tilePosition = TerrainDataModel.ConvertToGameCoordinate(MessageObject.Location).Position;
              
                GameEntityModel.ActiveArea.RelocateCastleTimer = MessageObject.CooldownDuration;
                CloseDialogSignal.Dispatch(new ScreenIdentifier("RelocateCastleDialog", "Default"));
                // Captured before the loop, because the loop overwrites the selection with each
                // hero in turn.
                var selectedHeroId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;

                var heroVos = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
                // Each hero is forced to its position and then made the selected hero, with a
                // change signal, so listeners handle every hero once; an empty list skips straight
                // to the restore below.
                foreach (var heroVo in heroVos)
                {
                    ForceHeroPositionSignal.Dispatch(heroVo);
                    GameEntityModel.OwnActiveArea.SetSelectedHero(heroVo.ID);
                    SelectedHeroChangedSignal.Dispatch();
                }

                // Restoring and dispatching again leaves the selection as it was before the
                // relocation.
                GameEntityModel.OwnActiveArea.SetSelectedHero(selectedHeroId);
                SelectedHeroChangedSignal.Dispatch();

                Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.BuildingPlacement, AudioGroupType.Sound, WorldMapHelper.HexCoordinateToUnityPosition(tilePosition, TilePositionType.Center), 1));
            }
        }

        protected override void HandleError(DataStatusCodeNetwork statusType)
        {
            CloseDialogSignal.Dispatch(new ScreenIdentifier("RelocateCastleDialog", "Default"));

            // The status value as an integer becomes the second part of the dialog's screen
            // identifier.
            int code = (int)statusType.Value;

            if(statusType.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // The localized "cannot relocate" dialog can't be closed with the back button and
                // is pushed to the foreground.
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", code.ToString()), new ConfirmationDialogVO(Elroria.Core.Localization.Localize.Text("relocateCastle_relocateCastle_cannotRelocate_desc"), Elroria.Core.Localization.Localize.Text("relocateCastle_relocateCastle_cannotRelocate_title"))) { BackButtonCloseable = false }, DialogPriority.ForceForeground);
            }
        }
    }
}

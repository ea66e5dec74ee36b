/*
 * Starts the program with a canvas and swaps in balancing data holding one honor level and one
 * player level. It then creates the own player through an entity update and fills that player's
 * data and inventory. Next it opens the player info dialog through OpenDialogSignal and reads the
 * opened view's private fields by reflection. The entity update has to come first, because the
 * player object is taken from GameEntityModel.OwnPlayer right after it. Everything runs inside
 * try/finally, so EngineLoop.Reset runs even when an assertion fails.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.helper;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;

namespace Tests.Player
{
    public class PlayerInfoDialogTests
    {
        /// <summary>
        /// Opened for the own player by the started program, the dialog shows the player's name,
        /// honor and fear and the ranks from the opening properties, and no message button.
        /// </summary>
        [Fact]
        public void TheDialogShowsTheOpenedPlayersData()
        {
            IInjectionBinder binder = ScreenTestHelper.StartWithCanvas();
            try
            {
                var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
                // This honor level Id is the HonorLevelId later set on the player data, so the
                // dialog can find the level in the balancing data.
                items.Honorlevels.Add(new HonorLevelItemsXmlNodeVO { Id = 122100000 });
                items.Playerlevels.Add(new PlayerLevelItemXmlNodeVo { Id = 121100001, Level = 1 });
                // The binding made at startup is removed first, so the model built from these
                // items is the one the program resolves.
                binder.Unbind<BalancingXmlModel>();
                binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));

                // Id 5 is the id used again in the player data, the screen identifier and the
                // dialog VO; all of them must agree.
                var token = new GameEntityToken(5, EntityType.PLAYER);
                binder.GetInstance<UpdateGameEntitiesResponseSignal>().Dispatch(new List<DataEntityUpdateClient>
                {
                    new DataEntityUpdateClient
                    {
                        // The test reads OwnPlayer right after this dispatch, so it relies on
                        // IsOwnEntity marking this entity as the own player. The buff and
                        // inventory lists are given empty rather than left null.
                        Token = token, ParentToken = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION), IsOwnEntity = true,
                        AddedBuffs = new List<DataBuffSynchronisationDataClient>(), RemovedBuffs = new List<DataBuffSynchronisationDataClient>(),
                        InventoryChanges = new List<DataDoubleInventoryEntryClient>()
                    }
                });
                PlayerEntity player = binder.GetInstance<GameEntityModel>().OwnPlayer;
                player.PlayerData = new DataIPlayerCommonViewNetwork { PlayerId = 5, Name = "Aldric", FactionId = (int)FactionEnum.Lion, AllianceId = -1, HonorLevelId = 122100000 };
                // The amounts 250 and 40 are the values the honor and fear texts are expected to
                // show.
                player.Inventory.AddItem(new InventoryItem(101100124, 250));
                player.Inventory.AddItem(new InventoryItem(101100125, 40));
                player.Inventory.AddItem(new InventoryItem(101100058, 0));

                GameObject prefab = ScreenTestHelper.Prefab<PlayerInfoDialogView>(DialogConstants.PlayerInfoDialog);

                // The 12 and 34 in the VO are the values the test expects in the honor and fear
                // ranking texts.
                binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(ScreenIdentifierCreator.PlayerInfoDialog(5), new PlayerInfoDialogVO(5, 12, 34)), DialogPriority.ForceForeground);
                // Two frames pass so that the dialog can be opened and filled before the view is
                // looked up.
                EngineLoop.RunFrames(2);

                // Opened returns an instance of the view that is not the prefab itself, which is
                // the copy that was shown.
                PlayerInfoDialogView view = ScreenTestHelper.Opened<PlayerInfoDialogView>(prefab);
                Assert.Equal("Aldric", ScreenTestHelper.Field<Text>(view, "playerNameText").text);
                Assert.Equal("250", ScreenTestHelper.Field<Text>(view, "honorValue").text);
                Assert.Equal("40", ScreenTestHelper.Field<Text>(view, "fearValue").text);
                Assert.Equal("12", ScreenTestHelper.Field<Text>(view, "honorRankingValue").text);
                Assert.Equal("34", ScreenTestHelper.Field<Text>(view, "fearRankingValue").text);
                // For the own player the message button's object is expected to be inactive.
                Assert.False(ScreenTestHelper.Field<Button>(view, "sendMessageButton").gameObject.activeSelf);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}

using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.commons.helper;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.gameplay.player.vos;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using strange.extensions.context.impl;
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
        /// The screen's prefab as the asset bundles would give it: the view with a blank object
        /// for each of its serialized references (their own references left empty).
        /// </summary>
        private static void FillReferences(Component component, Transform root)
        {
            for (System.Type type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(component) != null || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null))
                        continue;
                    var child = new GameObject(field.Name);
                    child.transform.SetParent(root, false);
                    if (field.FieldType == typeof(GameObject))
                        field.SetValue(component, child);
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                        field.SetValue(component, child.AddComponent(field.FieldType));
                }
            }
        }

        private static T Field<T>(object view, string name)
        {
            return (T)typeof(PlayerInfoDialogView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>
        /// Opened for the own player by the started program, the dialog shows the player's name,
        /// honor and fear and the ranks from the opening properties, and no message button.
        /// </summary>
        [Fact]
        public void TheDialogShowsTheOpenedPlayersData()
        {
            EngineLoop.Reset();
            try
            {
                var root = new GameObject("GameStrangeContextView");
                var contextView = root.AddComponent<GameStrangeContextView>();
                new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
                EngineLoop.RunFrame();
                IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
                if (binder.GetBinding<LockSystemModel>() == null)
                    binder.Bind<LockSystemModel>().ToSingleton();
                Singleton<SpriteProvider>.CreateInstance();
                var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
                items.Honorlevels.Add(new HonorLevelItemsXmlNodeVO { Id = 122100000 });
                binder.Unbind<BalancingXmlModel>();
                binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));

                var token = new GameEntityToken(5, EntityType.PLAYER);
                binder.GetInstance<UpdateGameEntitiesResponseSignal>().Dispatch(new List<DataEntityUpdateClient>
                {
                    new DataEntityUpdateClient
                    {
                        Token = token, ParentToken = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION), IsOwnEntity = true,
                        AddedBuffs = new List<DataBuffSynchronisationDataClient>(), RemovedBuffs = new List<DataBuffSynchronisationDataClient>(),
                        InventoryChanges = new List<DataDoubleInventoryEntryClient>()
                    }
                });
                PlayerEntity player = binder.GetInstance<GameEntityModel>().OwnPlayer;
                player.PlayerData = new DataIPlayerCommonViewNetwork { PlayerId = 5, Name = "Aldric", FactionId = (int)FactionEnum.Lion, AllianceId = -1, HonorLevelId = 122100000 };
                player.Inventory.AddItem(new InventoryItem(101100124, 250));
                player.Inventory.AddItem(new InventoryItem(101100125, 40));
                player.Inventory.AddItem(new InventoryItem(101100058, 0));

                GameObject prefab = Resources.Load<GameObject>(DialogConstants.PlayerInfoDialog);
                FillReferences(prefab.AddComponent<PlayerInfoDialogView>(), prefab.transform);

                binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(ScreenIdentifierCreator.PlayerInfoDialog(5), new PlayerInfoDialogVO(5, 12, 34)), DialogPriority.ForceForeground);
                EngineLoop.RunFrames(2);

                PlayerInfoDialogView view = null;
                foreach (PlayerInfoDialogView found in Object.FindObjectsOfType<PlayerInfoDialogView>())
                    if (found.gameObject != prefab) view = found;
                Assert.Equal("Aldric", Field<Text>(view, "playerNameText").text);
                Assert.Equal("250", Field<Text>(view, "honorValue").text);
                Assert.Equal("40", Field<Text>(view, "fearValue").text);
                Assert.Equal("12", Field<Text>(view, "honorRankingValue").text);
                Assert.Equal("34", Field<Text>(view, "fearRankingValue").text);
                Assert.False(Field<Button>(view, "sendMessageButton").gameObject.activeSelf);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}

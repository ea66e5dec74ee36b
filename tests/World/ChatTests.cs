/*
 * The binder holds ChatModel, ChatMessagesUpdatedSignal and the post-response command. The command
 * is fed two serialized replies carrying the same message: the first OK, the second
 * ERROR_ACCESS_DENIED. A listener on the update signal records how many messages the model holds
 * at the moment of dispatch, which shows whether storing comes before announcing.
 */
using com.elroria.warlands.gameplay.chat.controller.commands;
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.controller;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Data.Chat;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.World
{
    public class ChatTests
    {
        // The reply to a chat post shows the message only when the server confirms it: it is
        // stored in the chat model before the update signal goes out.
        [Fact]
        public void OnlyAConfirmedPostIsStoredAndAnnounced()
        {
            var binder = new InjectionBinder();
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<ChatModel>().ToSingleton();
            binder.Bind<ChatMessagesUpdatedSignal>().ToSingleton();
            binder.Bind<LockConditionVO>().ToValue(new LockConditionVO());
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            binder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            // Not a singleton, so each loop pass gets a new command injected with that pass's
            // reply.
            binder.Bind<PostInAllianceChatNetworkResponseCommand>().To<PostInAllianceChatNetworkResponseCommand>();
            var model = binder.GetInstance<ChatModel>();
            // Stays -1 if the signal is never dispatched.
            int storedWhenAnnounced = -1;
            // The count is read when the signal fires, so a 1 means the message was already stored
            // before the dispatch.
            binder.GetInstance<ChatMessagesUpdatedSignal>().AddListener(message => storedWhenAnnounced = model.ChatMessages.Count);

            foreach (var status in new[] { DataStatusCodeNetwork.DataStatusCodeType.OK, DataStatusCodeNetwork.DataStatusCodeType.ERROR_ACCESS_DENIED })
            {
                var reply = new ResponsePostInAllianceChatNetwork
                {
                    StatusCode = new DataStatusCodeNetwork { Value = status },
                    ChatMessage = new DataAllianceChatMessageNetwork { SenderId = 4, SenderName = "Ada", SendingTime = 99, Text = "hello" }
                };
                // The reply binding is replaced on each pass, serialized under the
                // PostInAllianceChat command type.
                binder.Unbind<BinaryServerCommand>();
                binder.Bind<BinaryServerCommand>().ToValue(new BinaryServerCommand((int)DataMobileCommandType.PostInAllianceChat, ResponsePostInAllianceChatNetwork.SerializeToBytes(reply)));
                binder.GetInstance<PostInAllianceChatNetworkResponseCommand>().Execute();
            }

            // Only the OK reply's message is stored; the denied reply adds nothing.
            ChatMessageVO stored = Assert.Single(model.ChatMessages);
            Assert.Equal("hello", stored.Text);
            Assert.Equal(4, stored.SenderId);
            Assert.Equal(1, storedWhenAnnounced);
        }
    }
}

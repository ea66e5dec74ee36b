/*
 * Tests the network message flow with StrangeIoC binders and a fake client that records outgoing
 * requests. The constructor binds the models, signals and core commands. Each test adds the config
 * it needs, sends a request through a send signal, and then plays a reply back through
 * LohmClientResponseSignal as if it came from the server. The checks cover what was sent, whether
 * a game lock is held, which response command or callback ran, and how a lost connection clears
 * pending requests.
 */
using System.Collections.Generic;
using Com.Quabeto.Core.Protocol;
using com.elroria.warlands.gameServer.config;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.config;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.native.config;
using com.elroria.warlands.native.controller;
using com.elroria.warlands.network.config;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.network;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.locking.controller;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.versionCheck.config;
using com.elroria.warlands.versionCheck.signal;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Network
{
    public class MessageHandlingTests
    {
        /// <summary> Records what the commands send instead of using a socket. </summary>
        private class FakeClient : ILohmClient
        {
            /// <summary>
            /// This is the same list the test class checks, so each Request becomes visible to the
            /// assertions.
            /// </summary>
            private readonly List<BinaryServerCommand> sent;

            public FakeClient(List<BinaryServerCommand> sent)
            {
                this.sent = sent;
            }

            /// <summary>
            /// The event accessors store nothing, so subscribers are accepted but never called.
            /// </summary>
            public event OnConnectedHandler ConnectedEvent { add { } remove { } }
            public event OnConnectionFailedHandler ConnectionFailedEvent { add { } remove { } }
            public event OnConnectionLostHandler ConnectionLostEvent { add { } remove { } }
            public event OnMessageReceivedHandler MessageReceivedEvent { add { } remove { } }
            public event GenericEvent ReconnectStart { add { } remove { } }
            public bool AutomaticReconnect { get; set; }
            public bool SuspressNextReconnectMessage { get; set; }
            public bool IsConnecting { get { return false; } }
            public bool DoSceneLoadAfterReconnect { get { return false; } }
            public long TimeForLastConnectInMilliseconds { get { return 0; } }
            /// <summary>
            /// The fake always reports CONNECTED and never connecting or forced off.
            /// </summary>
            public NetworkStatus Status { get { return NetworkStatus.CONNECTED; } }
            public bool IsForcedDisconnect { get { return false; } }
            /// <summary>
            /// Stays null until the two-argument Reconnect is called, which lets a test see which
            /// connection problem triggered it.
            /// </summary>
            public ConnectionProblem? Reconnected;
            public void Reconnect(bool doSceneLoad, ConnectionProblem problem) { Reconnected = problem; }
            public void Reconnect(string host, int port, string zone, bool doSceneLoad, ConnectionProblem problem) { }
            public void Connect(string host, int port, string zone, bool useAutomaticReconnect) { }
            public void Disconnect(bool forcedDisconnect = false) { }
            public void Init(ISocketService socketService) { }
            public void Dispose() { }

            /// <summary>
            /// Keeps the command id and payload bytes together so a test can decode exactly what a
            /// command sent.
            /// </summary>
            public void Request(int cmd, byte[] bytes)
            {
                sent.Add(new BinaryServerCommand(cmd, bytes));
            }
        }

        private readonly IInjectionBinder injectionBinder = new InjectionBinder();
        private readonly ICommandBinder commandBinder;
        private readonly List<BinaryServerCommand> sent = new List<BinaryServerCommand>();
        private readonly FakeClient client;

        /// <summary>
        /// The binder is bound to itself so injected commands can reach it. The command binder must
        /// exist before the Bind calls at the end, because SignalCommandBinder also binds each
        /// mapped signal as an injectable singleton. That is how the tests later fetch those
        /// signals with GetInstance.
        /// </summary>
        public MessageHandlingTests()
        {
            injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
            injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            commandBinder = injectionBinder.GetInstance<ICommandBinder>();
            // The fake client stands in for the real connection as an injected value and is kept
            // in a field for the reconnect check.
            injectionBinder.Bind<ILohmClient>().ToValue(client = new FakeClient(sent));
            injectionBinder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton();
            injectionBinder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton();
            injectionBinder.Bind<PendingServerRequestsModel>().To<PendingServerRequestsModel>().ToSingleton();
            injectionBinder.Bind<LockSystemModel>().To<LockSystemModel>().ToSingleton();
            // A fresh GameEntityModel is bound as a value, so each test instance gets its own.
            injectionBinder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
            injectionBinder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            injectionBinder.Bind<LocksUpdatedSignal>().To<LocksUpdatedSignal>().ToSingleton();
            injectionBinder.Bind<OpenDialogSignal>().To<OpenDialogSignal>().ToSingleton();
            // Maps the two send signals, the incoming-reply signal and the custom lock signal to
            // their commands. Every test relies on these four mappings.
            commandBinder.Bind<SendServerMessageSignal>().To<SendServerMessageCommand>();
            commandBinder.Bind<SendCoreServerMessageSignal>().To<SendCoreServerMessageCommand>();
            commandBinder.Bind<LohmClientResponseSignal>().To<LohmClientResponseCommand>();
            commandBinder.Bind<CustomLockSignal>().To<CustomLockCommand>();
        }

        /// <summary>
        /// Serializes the reply and wraps it under the given command id. It then dispatches the
        /// result through the response signal, taking the same path a real server message takes.
        /// </summary>
        private void Receive(int commandId, IProtoBuf reply)
        {
            injectionBinder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand(commandId, reply.ToBytes()));
        }

        [Fact]
        public void AVersionCheckReplyRunsTheMappedResponseCommandAndReleasesTheLock()
        {
            // The first commit's config maps the VersionCheck reply to VersionCheckResponseCommand.
            var config = new VersionCheckConfig();
            // Applies the version check config's own bindings and custom mappings to the shared
            // binders.
            config.SetupBindings(injectionBinder);
            config.SetupCustomThings(injectionBinder, commandBinder);
            // Binds the passed and native confirmation signals as singletons, so listeners added
            // here are on the same instances that the commands receive.
            injectionBinder.Bind<VersionCheckPassedSignal>().To<VersionCheckPassedSignal>().ToSingleton();
            injectionBinder.Bind<ShowNativeConfirmationWindowSignal>().To<ShowNativeConfirmationWindowSignal>().ToSingleton();
            // Counts how often the version check is reported as passed.
            int passed = 0;
            injectionBinder.GetInstance<VersionCheckPassedSignal>().AddListener(() => passed++);
            IProtoBuf callbackGot = null;

            // Sends the request with a callback and the Lock behaviour, so the game stays locked
            // until the reply is handled.
            injectionBinder.GetInstance<SendCoreServerMessageSignal>().Dispatch(WLMobileCoreCommand.VersionCheck,
                new VersionCheckRequestMsg { StoreName = "itunes", ClientVersion = "1027004", PackageName = "p", SessionId = 1 },
                new LockConditionVO(reply => callbackGot = reply, GameLockBehaviourType.Lock));

            // Exactly one request went out, carrying the VersionCheck id. Its payload decodes back
            // to the client version that was sent.
            Assert.Equal((int)WLMobileCoreCommand.VersionCheck, Assert.Single(sent).CommandID);
            Assert.Equal("1027004", VersionCheckRequestMsg.Deserialize(sent[0].Payload).ClientVersion);
            // The lock is held while the request waits for its reply.
            Assert.True(injectionBinder.GetInstance<LockSystemModel>().HasLocks);

            // A Result of 0 is the reply that this test expects to count as passed.
            Receive((int)WLMobileCoreCommand.VersionCheck, new VersionCheckResponseMsg { Result = 0 });

            // The passed signal fired once, the callback got the reply as a
            // VersionCheckResponseMsg, and the lock is gone.
            Assert.Equal(1, passed);
            Assert.Equal(0, Assert.IsType<VersionCheckResponseMsg>(callbackGot).Result);
            Assert.False(injectionBinder.GetInstance<LockSystemModel>().HasLocks);
        }

        [Fact]
        public void AReplyWithoutResponseCommandReachesTheCallbackParsedByItsCommandName()
        {
            IProtoBuf callbackGot = null;
            // No response command is mapped for AllianceInfo, so only the callback can see the
            // reply.
            injectionBinder.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.AllianceInfo,
                new RequestAllianceInfoNetwork(), new LockConditionVO(new GenericEvent<IProtoBuf>(reply => callbackGot = reply)));

            Receive((int)DataMobileCommandType.AllianceInfo, new ResponseAllianceInfoNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.INVALID_PLAYER },
            });

            // The callback receives the reply already parsed into its concrete response type. This
            // holds even when the status code is INVALID_PLAYER, and the lock is released in that
            // case too.
            var reply = Assert.IsType<ResponseAllianceInfoNetwork>(callbackGot);
            Assert.Equal(DataStatusCodeNetwork.DataStatusCodeType.INVALID_PLAYER, reply.StatusCode.Value);
            Assert.False(injectionBinder.GetInstance<LockSystemModel>().HasLocks);
        }

        [Fact]
        public void TheFinishedQuestsReplyMarksItsQuestsFinished()
        {
            // QuestConfig maps the reply to the finished-quests request that the location sends.
            var config = new QuestConfig();
            // Adds the quest config's bindings and mappings so the finished-quests reply has a
            // handler.
            config.SetupBindings(injectionBinder);
            config.SetupCustomThings(injectionBinder, commandBinder);

            // The reply lists only quest id 7 as finished.
            Receive((int)DataMobileCommandType.FinishedQuestsInfo, new ResponseFinishedQuestsInfoNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
                FinishedQuestIds = new List<int> { 7 },
            });

            // Quest 7 is marked finished, while quest 8, which was not in the list, stays
            // unfinished.
            Assert.True(injectionBinder.GetInstance<QuestModel>().IsQuestFinished(7));
            Assert.False(injectionBinder.GetInstance<QuestModel>().IsQuestFinished(8));
        }

        [Fact]
        public void ALostConnectionDropsThePendingRequestsReleasesTheirLocksAndOffersTheReconnect()
        {
            // As the start binds them: the connection config clears the requests, the network
            // config runs the reconnect path, the native config answers its confirmation.
            new GameServerConnectionConfig().SetupCommandBindings(commandBinder);
            new NetworkConfigCommand().SetupCommandBindings(commandBinder);
            new NativeConfig().SetupCommandBindings(commandBinder);
            // Binds the restart signal as a singleton so it can be injected while the
            // connection-lost path runs.
            injectionBinder.Bind<RestartGameSignal>().To<RestartGameSignal>().ToSingleton();
            IProtoBuf callbackGot = null;
            // Leaves one request pending, with a lock, before the connection drops.
            injectionBinder.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.AllianceInfo,
                new RequestAllianceInfoNetwork(), new LockConditionVO(new GenericEvent<IProtoBuf>(reply => callbackGot = reply)));
            // Confirms the pending request holds a lock before the loss.
            Assert.True(injectionBinder.GetInstance<LockSystemModel>().HasLocks);

            // Signals the loss of the core connection.
            injectionBinder.GetInstance<LohmClientConnectionLostSignal>().Dispatch(ConnectionProblem.CoreConnectionLost);

            // The lock is released, and the fake client was asked to reconnect with the same
            // connection problem.
            Assert.False(injectionBinder.GetInstance<LockSystemModel>().HasLocks);
            Assert.Equal(ConnectionProblem.CoreConnectionLost, client.Reconnected);
            // A late reply finds no request waiting for it.
            Receive((int)DataMobileCommandType.AllianceInfo, new ResponseAllianceInfoNetwork());
            // The pending request was dropped, so its callback never runs.
            Assert.Null(callbackGot);
        }

        [Fact]
        public void APingGoesToTheServerWithoutLockingTheGame()
        {
            // Only the connection config's command mappings are needed to handle the ping signal.
            new GameServerConnectionConfig().SetupCommandBindings(commandBinder);

            // Dispatches a ping with no request message or callback.
            injectionBinder.GetInstance<PingRequestSignal>().Dispatch();

            // Exactly one request went out, carrying the Ping command id.
            Assert.Equal((int)WLMobileCoreCommand.Ping, Assert.Single(sent).CommandID);
            // No lock is taken for a ping.
            Assert.False(injectionBinder.GetInstance<LockSystemModel>().HasLocks);
        }
    }
}

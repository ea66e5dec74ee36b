/*
 * Wires the chat feature into the StrangeIoC context. It binds the two chat views to their
 * mediators, registers shared singletons, maps client signals to commands, and routes two server
 * command types to response commands. Singleton binding gives every command and mediator that
 * injects ChatModel or these signals the same instance. That is how response commands can add
 * messages that ExtendedChatMediator then shows. A chain also starts here:
 * CreateAllianceChatSignal sets ChatRequested and requests members. The later member-list update
 * then shows the mini chat.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.chat.controller.commands;
using com.elroria.warlands.gameplay.chat.controller.signals;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.chat.view;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.chat.config
{
    public class ChatConfigCommand : AGameplayConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.BindView<ExtendedChatView>().To<ExtendedChatMediator>();
            mediationBinder.BindView<StreamPanelView>().To<StreamPanelMediator>();
        }

        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Must be a singleton so listeners a mediator adds with AddListener hear the
            // dispatches made by the response commands.
            BindSingleton<ChatMessagesUpdatedSignal>(injectionBinder);
            BindSingleton<ShowMiniChatSignal>(injectionBinder);
            BindSingleton<ChatModel>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            commandBinder.Bind<SwitchToMiniChatSignal>().To<SwitchToMiniChatCommand>();
            commandBinder.Bind<SwitchToExtendedChatSignal>().To<SwitchToExtendedChatCommand>();
            // ShowMiniChatSignal is also bound as a singleton above, so commands that inject and
            // dispatch it trigger this command.
            commandBinder.Bind<ShowMiniChatSignal>().To<ShowMiniChatCommand>();
            commandBinder.Bind<CreateAllianceChatSignal>().To<CreateAllianceChatCommand>();
            commandBinder.Bind<ResetAllianceChatSignal>().To<ResetAllianceChatCommand>();
            commandBinder.Bind<UpdateAllianceMembersSignal>().To<UpdateAllianceMembersCommand>();
            // Completes the chain begun by CreateAllianceChatCommand: the mini chat is shown only
            // when ChatRequested was set before the member list arrived.
            commandBinder.Bind<AllianceMemberListUpdatedSignal>().To<HandleAllianceMemberListUpdateCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            // Server replies of these two command types are handled by the response commands below
            // rather than by a client signal.
            MapServerCommand<PostInAllianceChatNetworkResponseCommand>(DataMobileCommandType.PostInAllianceChat);
            MapServerCommand<AllianceChatInfoNetworkResponseCommand>(DataMobileCommandType.AllianceChatInfo);
        }
    }
}

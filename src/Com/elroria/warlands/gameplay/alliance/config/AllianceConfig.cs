/*
 * Registers the alliance module in four steps: view types to their mediators, shared singletons
 * for the injector, client signals to the commands they run, and server message types to the
 * response commands that handle the replies. Signals bound in SetupCommandBindings start a command
 * on each dispatch. Signals bound only as singletons carry notifications between response commands
 * and views. Every command signal except AllianceHelpAskSignal is also bound as a singleton.
 */
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.alliance.controller;
using com.elroria.warlands.gameplay.alliance.helper;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.view;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.gameEntity.entities.reader;
using com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog;
using com.elroria.warlands.gameplay.kingdoms.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.research;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.alliance.config
{
    /// <summary>
    /// Wires up the alliance module: the alliance and alliance help models and signals, the alliance
    /// dialogs and tabs, the researches of the research tab, the commands that open the alliance
    /// dialogs and send the alliance's requests, and the server replies of the alliance, its
    /// management, donations, trades (with the members' storage capacities), researches and help.
    /// </summary>
    public class AllianceConfig : AGameplayConfig
    {
        /// <summary>
        /// Eleven view-to-mediator pairs. Strange gives each instance of a listed view its own
        /// mediator, and a view not listed here gets none from this class.
        /// </summary>
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            // The dialog views are the info, donate, teaser, research-unlocked and trading
            // dialogs; the tab views are the management, member list, tech tree, trading, storage
            // and help tabs.
            mediationBinder.BindView<AllianceInfoDialogView>().To<AllianceInfoDialogMediator>();
            mediationBinder.BindView<AllianceDonateDialogView>().To<AllianceDonateDialogMediator>();
            mediationBinder.BindView<AllianceTeaserDialogView>().To<AllianceTeaserDialogMediator>();
            mediationBinder.BindView<AllianceManagementTabView>().To<AllianceManagementTabMediator>();
            mediationBinder.BindView<AllianceMemberListTabView>().To<AllianceMemberListTabMediator>();
            mediationBinder.BindView<AllianceTechTreeTabView>().To<AllianceTechTreeTabMediator>();
            mediationBinder.BindView<ResearchUnlockedDialogView>().To<ResearchUnlockedDialogMediator>();
            mediationBinder.BindView<AllianceTradingDialogView>().To<AllianceTradingDialogMediator>();
            mediationBinder.BindView<AllianceTradingTabView>().To<AllianceTradingTabMediator>();
            mediationBinder.BindView<AllianceStorageTabView>().To<AllianceStorageTabMediator>();
            mediationBinder.BindView<AllianceHelpTabView>().To<AllianceHelpTabMediator>();
        }

        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Singletons, so the response commands fill the models that the mediators read and
            // dispatch the signal instances that they listen to.
            BindSingleton<AlliancesModel>(injectionBinder);
            BindSingleton<AllianceHelpModel>(injectionBinder);
            // These two signals have no command binding in this class, so dispatching them only
            // notifies their listeners.
            BindSingleton<AllianceDataUpdatedSignal>(injectionBinder);
            BindSingleton<ChangedAllianceSignal>(injectionBinder);
            BindSingleton<OpenAllianceInfoDialogSignal>(injectionBinder);
            BindSingleton<LoadAllianceMemberListSignal>(injectionBinder);
            // Carries a player id, and is also bound to OpenAllianceTradingDialogCommand below.
            BindSingleton<OpenAllianceTradingDialogSignal>(injectionBinder);
            BindSingleton<NewAllianceMemberSignal>(injectionBinder);
            // Three of these four are dispatched by response commands mapped below: the accepted
            // signal by AcceptAllianceHelp, the ask response by AskForAllianceHelp, and the full
            // update by UpdateAllianceHelps.
            BindSingleton<AllianceHelpAcceptedSignal>(injectionBinder);
            BindSingleton<AllianceHelpAskResponseSignal>(injectionBinder);
            BindSingleton<AllianceHelpFullUpdateSignal>(injectionBinder);
            BindSingleton<AllianceHelpRemovedResponseSignal>(injectionBinder);

            // The donate dialog: what is offered and chosen, the source kingdom chosen, and the
            // donation and its success.
            BindSingleton<AllianceDonateDialogModel>(injectionBinder);
            BindSingleton<KingdomModel>(injectionBinder);
            BindSingleton<DonateToAllianceSignal>(injectionBinder);
            BindSingleton<DonateToAllianceSucceededSignal>(injectionBinder);

            // The research tab and dialog read the researches and their lock states, follow their
            // updates and ask to start or skip one.
            BindSingleton<ResearchModel>(injectionBinder);
            BindSingleton<ResearchUpdatedSignal>(injectionBinder);
            BindSingleton<ResearchItemLockUpdater>(injectionBinder);
            BindSingleton<RequestResearchStartSignal>(injectionBinder);
            BindSingleton<RequestResearchSkipSignal>(injectionBinder);
            // Each of these three request signals runs its own command, bound in
            // SetupCommandBindings.
            BindSingleton<RequestResearchInstantSkipSignal>(injectionBinder);

            // The trading tab reads the resources and the transports under way and follows the
            // transport updates (UIConfig binds the kingdom switch).
            BindSingleton<ResourcesReader>(injectionBinder);
            BindSingleton<ProgressTrackingModel>(injectionBinder);
            BindSingleton<ProgressEntryFinishedSignal>(injectionBinder);
            BindSingleton<SkipAllianceTradeSignal>(injectionBinder);
            BindSingleton<KingdomTransferProgressTrackingUpdatedSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            // Carries the xml id of the building under construction. The server's answer goes to
            // AskForAllianceHelpResponseCommand, which dispatches AllianceHelpAskResponseSignal
            // when the request was accepted. This signal is not bound as a singleton above.
            commandBinder.Bind<AllianceHelpAskSignal>().To<AllianceHelpAskCommand>();
            commandBinder.Bind<OpenAllianceInfoDialogSignal>().To<OpenAllianceInfoDialogCommand>();
            commandBinder.Bind<OpenAllianceTradingDialogSignal>().To<OpenAllianceTradingDialogCommand>();
            commandBinder.Bind<LoadAllianceMemberListSignal>().To<LoadAllianceMemberListCommand>();
            commandBinder.Bind<DonateToAllianceSignal>().To<DonateToAllianceCommand>();
            // The open, load, donate, skip and research signals here are bound both as commands
            // and as singletons above.
            commandBinder.Bind<SkipAllianceTradeSignal>().To<SkipAllianceTradeCommand>();
            commandBinder.Bind<RequestResearchStartSignal>().To<RequestResearchStartCommand>();
            commandBinder.Bind<RequestResearchSkipSignal>().To<RequestResearchSkipCommand>();
            commandBinder.Bind<RequestResearchInstantSkipSignal>().To<RequestResearchInstantSkipCommand>();
        }

        /// <summary>
        /// MapServerCommand ties each DataMobileCommandType to the command that handles server
        /// messages of that type; the base mappings are set up first.
        /// </summary>
        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            // The help replies: UpdateAllianceHelps replaces all helps and raises
            // AllianceHelpFullUpdateSignal. AcceptAllianceHelp raises AllianceHelpAcceptedSignal
            // with the request whose helper list changed. AskForAllianceHelp raises
            // AllianceHelpAskResponseSignal when a request was accepted.
            MapServerCommand<UpdateAllianceHelpsResponseCommand>(DataMobileCommandType.UpdateAllianceHelps);
            MapServerCommand<AcceptAllianceHelpResponseCommand>(DataMobileCommandType.AcceptAllianceHelp);
            MapServerCommand<AskForAllianceHelpResponseCommand>(DataMobileCommandType.AskForAllianceHelp);
            MapServerCommand<RemoveAllianceHelpResponseCommand>(DataMobileCommandType.RemoveAllianceHelp);
            // Construction and player research updates are handled here as well;
            // SkipAllAllianceHelp below is tied to no help signal in this class.
            MapServerCommand<UpdateAreaConstructionResponseCommand>(DataMobileCommandType.UpdateAreaConstruction);
            MapServerCommand<UpdatePlayerResearchResponseCommand>(DataMobileCommandType.UpdatePlayerResearch);
            MapServerCommand<SkipAllAllianceHelpResponseCommand>(DataMobileCommandType.SkipAllAllianceHelp);
            // Alliance data and membership replies: info, member list, name, public description,
            // state, kick, leave and accepted invite.
            MapServerCommand<AllianceInfoResponseCommand>(DataMobileCommandType.AllianceInfo);
            MapServerCommand<AllianceMembersInfoResponseCommand>(DataMobileCommandType.AllianceMembersInfo);
            MapServerCommand<ChangeAllianceNameResponseCommand>(DataMobileCommandType.ChangeAllianceName);
            MapServerCommand<ChangeAlliancePublicDescriptionResponseCommand>(DataMobileCommandType.ChangeAlliancePublicDescription);
            MapServerCommand<ChangeAllianceStateResponseCommand>(DataMobileCommandType.ChangeAllianceState);
            MapServerCommand<KickPlayerFromAllianceResponseCommand>(DataMobileCommandType.KickPlayerFromAlliance);
            MapServerCommand<LeaveAllianceResponseCommand>(DataMobileCommandType.LeaveAlliance);
            MapServerCommand<AcceptAllianceInviteResponseCommand>(DataMobileCommandType.AcceptAllianceInvite);
            MapServerCommand<DonateToAllianceResponseCommand>(DataMobileCommandType.DonateToAlliance);
            // The trade replies, StartTrading and SkipTrading.
            MapServerCommand<StartTradingResponseCommand>(DataMobileCommandType.StartTrading);
            MapServerCommand<SkipTradingResponseCommand>(DataMobileCommandType.SkipTrading);
            MapServerCommand<GetAllianceAreaInfoResponseCommand>(DataMobileCommandType.GetAllianceAreaInfo);
            // Each pairs with a request signal bound above: ResearchStart with
            // RequestResearchStartSignal, ResearchSkip with RequestResearchSkipSignal, and
            // ResearchInstantSkip with RequestResearchInstantSkipSignal.
            MapServerCommand<ResearchStartResponseCommand>(DataMobileCommandType.ResearchStart);
            MapServerCommand<ResearchSkipResponseCommand>(DataMobileCommandType.ResearchSkip);
            MapServerCommand<ResearchInstantSkipResponseCommand>(DataMobileCommandType.ResearchInstantSkip);
        }
    }
}

/*
 * Wires the player feature into the StrangeIoC context by binding singletons, server message
 * types, view–mediator pairs and signal–command pairs. The two command classes below react to
 * restriction changes. Each checks whether the changed feature is its own and whether its
 * preconditions hold, and then opens the forced rename dialog or the save-account hint panel.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.player.signal;
using com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.restriction;
using com.elroria.warlands.tutorial.signal;
using com.elroria.warlands.tutorial.view;
using com.elroria.warlands.uiSystem;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.player
{
    public class PlayerConfig : AGameplayConfig
    {
        /// <summary>
        /// Each type gets one shared instance for the whole context.
        /// </summary>
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<OpenPlayerInfoDialogSignal>(injectionBinder);
            BindSingleton<CostChecker>(injectionBinder);
            BindSingleton<PlayerLeveledUpSignal>(injectionBinder);
            BindSingleton<FactionRankUpdatedSignal>(injectionBinder);
            BindSingleton<ChangePlayerNameSignal>(injectionBinder);
        }

        protected override void SetupServerCommandBindings()
        {
            // Each incoming server message type is routed to the command that handles it.
            MapServerCommand<PlayerInfoServerMessageCommand>(DataMobileCommandType.PlayerInfo);
            MapServerCommand<PlayerNameChangeCommand>(DataMobileCommandType.PlayerNameChange);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            // The base bindings are applied before the player views are added.
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<PlayerInfoDialogView>().To<PlayerInfoDialogMediator>();
            mediationBinder.BindView<PlayerLevelUpDialogView>().To<PlayerLevelUpDialogMediator>();
            mediationBinder.BindView<PlayerInfoDialogListTabView>().To<PlayerInfoDialogListTabMediator>();
			mediationBinder.BindView<PlayerNameDialogView>().To<PlayerNameDialogMediator>();
            mediationBinder.BindView<SaveAccountPanelView>().To<SaveAccountPanelMediator>();
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            commandBinder.Bind<OpenPlayerInfoDialogSignal>().To<OpenPlayerInfoDialogCommand>();
            commandBinder.Bind<OpenPlayerNameDialogSignal>().To<OpenPlayerNameDialogCommand>();
            commandBinder.Bind<PlayerLeveledUpSignal>().To<OpenPlayerLevelUpDialogCommand>();
            // RestrictionChangedSignal is bound to both check commands, so every restriction
            // change runs both checks. Each check can also be triggered directly through its own
            // signal.
            commandBinder.Bind<RestrictionChangedSignal>().To<CheckPlayerNameForceDialogCommand>();
            commandBinder.Bind<CheckPlayerNameForceDialogSignal>().To<CheckPlayerNameForceDialogCommand>();
            commandBinder.Bind<RestrictionChangedSignal>().To<CheckSaveAccountHintCommand>();
            commandBinder.Bind<CheckSaveAccountHintSignal>().To<CheckSaveAccountHintCommand>();
		}
    }
    public class CheckPlayerNameForceDialogCommand : Command
    {
        /// <summary>
        /// Feature carried by the triggering signal; the Execute methods act only when it matches
        /// their own feature.
        /// </summary>
        [Inject]
        public RestrictableFeature RestrictableFeatureParameter { private get; set; }

        /// <summary>
        ///     Injected
        /// </summary>
        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        /// <summary>
        ///     Injected
        /// </summary>
        [Inject]
        public IDialogModelReader DialogModelReader { private get; set; }

        /// <summary>
        ///     Injected
        /// </summary>
        [Inject]
        public OpenPlayerNameDialogSignal OpenPlayerNameDialogSignal { private get; set; }

        public override void Execute()
        {
            var playerNameDialogScreenIdentifier = new ScreenIdentifier("PlayerNameDialog", "Default");
            // Opens the dialog only when the changed feature is the forced rename and the dialog
            // is neither in history nor scheduled, so it appears at most once. The restriction
            // must also require a quest id above zero and the feature must be available. The &&
            // chain skips the provider lookups whenever the parameter is another feature.
            if (RestrictableFeatureParameter == RestrictableFeature.ForcePlayerRenameDialog && !DialogModelReader.IsDialogInHistory(playerNameDialogScreenIdentifier)
                && !DialogModelReader.IsDialogScheduled(playerNameDialogScreenIdentifier) && FeatureRestrictionProvider.GetFeatureRestriction(RestrictableFeature.ForcePlayerRenameDialog).NecessaryActiveQuestId > 0 && FeatureRestrictionProvider.IsFeatureAvailable(RestrictableFeature.ForcePlayerRenameDialog))
            {
                OpenPlayerNameDialogSignal.Dispatch();
            }
        }
    }
    public class CheckSaveAccountHintCommand : Command
    {
        [Inject]
        public RestrictableFeature RestrictableFeatureParameter { private get; set; }

        /// <summary>
        ///     Injected
        /// </summary>
        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        /// <summary>
        ///     Injected
        /// </summary>
        [Inject]
        public IPanelModelReader PanelModelReader { private get; set; }

		[Inject]
		public AccountPrefsController AccountPrefsController { private get; set; }

		[Inject]
		public OpenPanelSignal OpenPanelSignal { private get; set; }

        public override void Execute()
        {
			// Identifier used both to check whether the hint panel is already open and to open it.
			var hintScreenIdentifier = new ScreenIdentifier("SaveAccountPanel", "Default");
			bool isSaveAccountRestriction = RestrictableFeatureParameter == RestrictableFeature.SaveAccountHint;
			bool isHintNotOpen = !PanelModelReader.Contains(hintScreenIdentifier);
			bool isHintFeatureAvailable = FeatureRestrictionProvider.IsFeatureAvailable(RestrictableFeature.SaveAccountHint);
			// Both preference flags are read per zone; the hint stays away once the player has
			// interacted with it or has saved the account.
			bool isAccountHintNotInteractedWith = !AccountPrefsController.GetZoneBool(PreferenceKey.AccountHintInteractedBool);
			bool isAccountNotSaved = !AccountPrefsController.GetZoneBool(PreferenceKey.AccountSavedBool);

			if (isSaveAccountRestriction && isHintNotOpen && isHintFeatureAvailable && isAccountHintNotInteractedWith && isAccountNotSaved)
            {
				// Opens the hint only when all five conditions hold, placing it on the HUD panel
				// layer.
				OpenPanelSignal.Dispatch(new OpenPanelVO(hintScreenIdentifier, PanelLayerEnum.HUDPanels));
            }
        }
    }
}

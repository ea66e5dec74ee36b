using Assets.Source.com.elroria.warlands.facebook.account.command;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.facebook.account;
using com.elroria.warlands.facebook.view;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.tracking.signal;
using Gen.Protocol;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.facebook.config
{
	/// <summary>
	/// The Facebook sign-in: one shared wrapper around the SDK (account registration logs it out
	/// first), the signals with which it reports a login or logout, and the binding of the
	/// Facebook account to the game account; the Facebook dialog invites friends.
	/// </summary>
	public class FacebookConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<FacebookWrapper>(injectionBinder);
			BindSingleton<FacebookLoggedInSignal>(injectionBinder);
			BindSingleton<FacebookLoggedOutSignal>(injectionBinder);
			BindSingleton<SocialModel>(injectionBinder);
			BindSingleton<NoFacebookAccountMappingSignal>(injectionBinder);
			BindSingleton<FacebookMappingExistsSignal>(injectionBinder);
			BindSingleton<FacebookGetMappingErrorSignal>(injectionBinder);
			BindSingleton<SetFacebookMappingResponseProcessedSignal>(injectionBinder);
			BindSingleton<FacebookAccountSwitchFailureSignal>(injectionBinder);
			BindSingleton<FacebookAccountSwitchConfirmedSignal>(injectionBinder);
			BindSingleton<CheckFacebookRequestsSignal>(injectionBinder);
			BindSingleton<GenerateInviteCodeRequestSignal>(injectionBinder);
			BindSingleton<TrackFacebookConnectionSignal>(injectionBinder);
			BindSingleton<TrackFacebookUserDataSignal>(injectionBinder);
		}

		/// <summary>
		/// Logging in with Facebook binds the account to the sign-in: the mapping of the Facebook
		/// account to a game account is asked of this server, or of another server's connection.
		/// </summary>
		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			commandBinder.Bind<FacebookLoginSignal>().To<FacebookLoginCommand>();
			commandBinder.Bind<GetFacebookMappingRequestSignal>().To<GetFacebookMappingRequestCommand>();
			commandBinder.Bind<GetFacebookMappingViaCustomNetworkRequestSignal>().To<GetFacebookMappingViaCustomNetworkRequestCommand>();
			commandBinder.Bind<SetFacebookMappingRequestSignal>().To<SetFacebookMappingRequestCommand>();
			commandBinder.Bind<DeleteFacebookMappingRequestSignal>().To<DeleteFacebookMappingRequestCommand>();
			commandBinder.Bind<FacebookLogoutSignal>().To<FacebookLogoutCommand>();
			commandBinder.Bind<VerifyBoundFacebookIdSignal>().To<VerifyBoundFacebookIdCommand>();
			commandBinder.Bind<CheckFacebookRequestsSignal>().To<ProcessFacebookRequestsCommand>();
			commandBinder.Bind<InviteFacebookFriendsSignal>().To<InviteFacebookFriendsCommand>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.Bind<FacebookDialogView>().To<FacebookDialogMediator>();
		}

		protected override void SetupServerCoreCommandBindings()
		{
			MapServerCoreCommand<GetFacebookMappingResponseCommand>(WLMobileCoreCommand.FacebookGetMappingLogic);
			MapServerCoreCommand<SetFacebookMappingResponseCommand>(WLMobileCoreCommand.FacebookSetMappingLogic);
			MapServerCoreCommand<DeleteFacebookMappingResponseCommand>(WLMobileCoreCommand.FacebookDeleteMappingLogic);
		}
	}
}

/*
 * Wires the private offer feature into the injection framework. It binds the offer model, reward
 * and building helpers and the state-changed signal as single shared instances. It binds mediators
 * for the offer, reward and rating dialogs, and routes the state-changed signal to the update
 * command. It also maps four server message types to their response commands. Server responses
 * update the model and dispatch the state-changed signal, which in turn runs the command that may
 * open a dialog.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.rating.view;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.gameplay.rewards.view;
using com.elroria.warlands.privateOfferSystem.controller;
using com.elroria.warlands.privateOfferSystem.controller.response;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.signal;
using com.elroria.warlands.privateOfferSystem.view;

namespace com.elroria.warlands.privateOfferSystem.config
{
	public class PrivateOfferSystemConfigCommand : AGameplayConfig
	{
		public PrivateOfferSystemConfigCommand()
		{
		}

		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			// One shared model lets every response command read and change the same set of known
			// offers.
			BindSingleton<PrivateOfferModel>(injectionBinder);
			BindSingleton<GenericRewardFactory>(injectionBinder);
			BindSingleton<PrizeIconProvider>(injectionBinder);
			BindSingleton<BuildingDataProvider>(injectionBinder);
			// The signal is bound as one instance so that response commands dispatching it and the
			// command binding below refer to the same object.
			BindSingleton<PrivateOfferStateChangedSignal>(injectionBinder);
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			// The mediator is generic over the view type, here closed over the standard offer
			// dialog view.
			mediationBinder.Bind<PrivateOfferDialogView>().To<PrivateOfferDialogMediator<PrivateOfferDialogView>>();
			mediationBinder.Bind<RewardDialogView>().To<RewardDialogMediator>();
			// The rating dialog opens as the offer screen RateMeDialog.
			mediationBinder.Bind<RatingDialogView>().To<RatingDialogMediator>();
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			// Dispatching the signal with an offer runs PrivateOfferUpdateCommand, which receives
			// that offer through its injected PrivateOfferVO property.
			commandBinder.Bind<PrivateOfferStateChangedSignal>().To<PrivateOfferUpdateCommand>();
		}

		/// <summary>
		/// Each mapping routes one incoming server command type to the response command that
		/// handles its message.
		/// </summary>
		protected override void SetupServerCommandBindings()
		{
			base.SetupServerCommandBindings();
			// The active-offers list is the message that adds new offers to the model and updates
			// or removes known ones.
			this.MapServerCommand<ActivePrivateOffersNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.ActivePrivateOffers);
			this.MapServerCommand<PrivateOfferStateChangeNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferStateChange);
			this.MapServerCommand<PrivateOfferActionNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferAction);
			// Remaining-time updates come in their own message type, separate from state changes.
			this.MapServerCommand<PrivateOfferRemainingTimeNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferRemainingTime);
		}
	}
}

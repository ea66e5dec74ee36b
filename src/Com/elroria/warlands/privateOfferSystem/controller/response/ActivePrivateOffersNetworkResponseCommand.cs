/*
 * Reconciles the server's list of active offers with the local model. Quests caught by the
 * prime-time filter are skipped. Known offers are updated, new ones are created and added. For
 * each offer that is new or changed, conditions are re-parsed and the state-changed signal is
 * dispatched. A known offer whose new state is final or cooldown is removed from the model, but it
 * is still updated and signalled in the same pass.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.privateOfferSystem.constants;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.parser;
using com.elroria.warlands.privateOfferSystem.signal;
using com.elroria.warlands.privateOfferSystem.utils;
using System.Linq;

namespace com.elroria.warlands.privateOfferSystem.controller.response
{
	public sealed class ActivePrivateOffersNetworkResponseCommand : AGameServerMessageCommand<Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork>
	{
		public ActivePrivateOffersNetworkResponseCommand()
		{
		}

		[Inject]
		public PrivateOfferModel PrivateOfferModel { private get; set; }

		[Inject]
		public PrivateOfferStateChangedSignal PrivateOfferStateChangedSignal { private get; set; }

		public override void HandleResponse()
		{
			foreach (var offer in MessageObject.PrivateOffers)
			{
				if (PrivateOfferPrivatePrimeTimeFilter.IsPrivatePrimeTime(offer.QuestId))
					continue;

				// The model indexer gives null for an unknown quest ID, which selects the create
				// branch.
				var privateOfferVO = PrivateOfferModel[offer.QuestId];

				if (privateOfferVO != null)
				{
					if (PrivateOfferStateGroups.FinalStates.Contains(offer.StateId) || PrivateOfferStateGroups.CooldownStates.Contains(offer.StateId))
					{
						// Removal does not end processing: the local reference still gets the new
						// state and is dispatched, so the update command sees the final state.
						PrivateOfferModel.Remove(offer.QuestId);
					}

					// The server's numeric state is converted before comparing, so an offer with
					// the same iteration and same converted state counts as unchanged and is
					// neither re-parsed nor signalled.
					if (privateOfferVO.Iteration == offer.Iteration && privateOfferVO.State == PrivateOfferStateConverters.ConvertToPrivateOfferState(offer.StateId))
					{
						continue;
					}

					privateOfferVO.ChangeState(offer.Iteration, offer.StateId);
				}
				else
				{
					// A newly seen offer is always parsed and dispatched, whatever its state.
					privateOfferVO = PrivateOfferVO.CreateFromProtobuf(offer);
					PrivateOfferModel.Add(privateOfferVO);
				}

				// Conditions are parsed before dispatch so the update command's eligibility check
				// works on current data.
				PrivateOfferJsonParser.ParseConditions(privateOfferVO);

				PrivateOfferStateChangedSignal.Dispatch(privateOfferVO);
			}
		}
	}
}

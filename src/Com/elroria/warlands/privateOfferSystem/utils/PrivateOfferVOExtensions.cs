/*
 * Classifies a private offer entry by its State: IsOffer is true for the eight offer states,
 * ClientOfferRewarded included, and IsQuest is true for the five quest states.
 */
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model.vos;

namespace com.elroria.warlands.privateOfferSystem.utils
{
	public static class PrivateOfferVOExtensions
	{
		public static bool IsOffer(this PrivateOfferVO vo)
		{
			switch (vo.State)
			{
				case PrivateOfferState.OfferRejected:
				case PrivateOfferState.OfferFailed:
				case PrivateOfferState.OfferExpired:
				case PrivateOfferState.OfferReady:
				case PrivateOfferState.OfferPending:
				case PrivateOfferState.OfferSucceeded:
				case PrivateOfferState.OfferAccepted:
				case PrivateOfferState.ClientOfferRewarded:
					return true;
				// Any state not listed here counts as not an offer, quest states included; the
				// dialog mediator treats every such entry as a quest.
				default:
					return false;
			}
		}

		public static bool IsQuest(this PrivateOfferVO vo)
		{
			switch (vo.State)
			{
				case PrivateOfferState.QuestRejected:
				case PrivateOfferState.QuestFailed:
				case PrivateOfferState.QuestExpired:
				case PrivateOfferState.QuestPending:
				case PrivateOfferState.QuestStarted:
					return true;
				default:
					return false;
			}
		}
	}
}

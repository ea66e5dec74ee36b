/*
 * Persistent controller that, at most once every quarter second of real time, asks the server for
 * the remaining time of each private offer in the model that has ended.
 */
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer;
using UnityEngine;

namespace com.elroria.warlands.privateOfferSystem.view
{
	public class PrivateOfferViewController : AViewController
	{
		private const float TimeoutCheckRate = 0.25f;
		private float lastTimeoutCheck;

		[Inject]
		public PrivateOfferModel PrivateOfferModel { get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { get; set; }

		protected override void OnSignalsRegister()
		{
		}

		protected override void OnDelegatesRegister()
		{
		}

		protected override void OnDelegatesRemove()
		{
		}

		protected override void OnSignalsRemove()
		{
		}

		protected void Awake()
		{
			// Kept across scene loads so the checks continue after scene changes.
			DontDestroyOnLoad(gameObject);
		}

		protected void Update()
		{
			UpdateOfferTimeouts();
		}

		private void UpdateOfferTimeouts()
		{
			var time = TimeUtil.RealTimeSinceStartup;
			// With lastTimeoutCheck starting at 0, a frame at 0.1 s is skipped and a frame at 0.3
			// s runs, after which the next run needs a time of 0.55 s or later.
			if (time - lastTimeoutCheck < TimeoutCheckRate) return;
			lastTimeoutCheck = time;

			foreach (var vo in PrivateOfferModel)
			{
				if (!vo.HasEnded) continue;

				var data = new RequestPrivateOfferRemainingTimeNetwork
				{
					OfferId = vo.OfferQuestId
				};
				// Sends one request per ended offer on each check, with an IgnoreLock condition.
				SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferRemainingTime, data, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
			}
		}
	}
}

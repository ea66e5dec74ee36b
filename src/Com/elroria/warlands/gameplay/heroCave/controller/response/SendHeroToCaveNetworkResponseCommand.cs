/*
 * Applies the server's confirmation that a hero was sent to the cave. On an OK status it marks the
 * matching own hero as in the cave and reads that hero's kingdom through a ref parameter that
 * starts at Limbo. It then sets that kingdom's area to hold the hero with the full exploration
 * time as its timer, schedules or cancels the done notification, and announces the change. If no
 * own hero matches, the whole busy step is skipped.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using com.elroria.warlands.gameplay.notifications;
using com.elroria.warlands.gameplay.notifications.utils;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;

namespace com.elroria.warlands.gameplay.heroCave.controller.response
{
	public class SendHeroToCaveNetworkResponseCommand : AGameServerMessageCommand<ResponseSendHeroToCaveNetwork>
	{
		[Inject]
		public HeroCaveStateChangedSignal HeroCaveStateChangedSignal { private get; set; }
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		public override void HandleResponse()
		{
			switch (MessageObject.StatusCode.Value)
			{
				case DataStatusCodeNetwork.DataStatusCodeType.OK:
					{
						var kingdomOfHero = KingdomType.Limbo;
						if (TryUpdateHeroStatus(ref kingdomOfHero))
						{
							ChangeCaveStateToBusy(kingdomOfHero);
						}
						
						break;
					}
			}
		}

		private bool TryUpdateHeroStatus(ref KingdomType kingdomOfHero)
		{
			var allOwnHeroes = HeroModel.AllOwnHeroes;
			for (var i = 0; i < allOwnHeroes.Count; ++i)
			{
				if (allOwnHeroes[i].ID == MessageObject.HeroId)
				{
					allOwnHeroes[i].Status = DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_CAVE;
					kingdomOfHero = allOwnHeroes[i].KingdomType;
					return true;
				}
			}
			return false;
		}

		private void ChangeCaveStateToBusy(KingdomType kingdomOfHero)
		{
			AreaEntity area = GameEntityModelReader.GetAreaForKingdom(kingdomOfHero);
			if (area != null)
			{
				area.HeroInCaveID = MessageObject.HeroId;
				// The timer is set to the configured total exploration time, not to the remaining
				// time from the message. A non-zero value is what makes the dialog show the busy
				// state.
				area.CaveCollectionTimer = GetTotalExplorationTime();
			}

			// A positive RemainingTime schedules the done notification, cast to long and keyed by
			// the kingdom cast to uint. Zero or less cancels any notification scheduled for that
			// kingdom.
			if (MessageObject.RemainingTime > 0)
			{
				PushNotificationsWrapper.Schedule(PushNotificationIdType.TreasureCaveDone,
					(long)MessageObject.RemainingTime, (uint)kingdomOfHero);
			}
			else
			{
				PushNotificationsWrapper.Cancel(PushNotificationIdType.TreasureCaveDone, (uint)kingdomOfHero);
			}

			HeroCaveStateChangedSignal.Dispatch();
		}

		/// <summary>
		/// Falls back to 0 when the balancing property is missing. The dialog would then read the
		/// occupied cave as ready to collect.
		/// </summary>
		private int GetTotalExplorationTime()
		{
			var propertyItemVO = BalancingXmlModel.GetPropertyItemVOById(101100203);
			if (propertyItemVO == null)
				return 0;

			return (int)propertyItemVO.DefaultValue;
		}
	} 
}

/*
 * Reacts to the server reporting that a hero came back from the cave. On an OK status it first
 * marks the matching own hero as being in its home castle. It then finds the player area that
 * holds the hero, records that hero as the cave occupant with a zero collection timer, shows a
 * toast and announces the cave state change. A set occupant with a zero timer is what the cave
 * dialog reads as the collect state. Any other status code does nothing.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using com.elroria.warlands.gameplay.heroCave.view.components;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.notifications.utils;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.heroCave.enums;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem;
using Elroria.Core.Localization;
using com.elroria.warlands.gameplay.notifications;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroCave.controller.response
{
	public class HeroReturnedFromCaveNetworkResponseCommand : AGameServerMessageCommand<ResponseHeroReturnedFromCaveNetwork>
	{
		[Inject]
		public HeroCaveStateChangedSignal HeroCaveStateChangedSignal { private get; set; }
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }
		[Inject]
		public WorldMapHeroSelectionVOFactory WorldMapHeroSelectionVOFactory { private get; set; }
		[Inject]
		public ShowToastSignal ShowToastSignal { private get; set; }
		[Inject]
		public HeroInfoFactory HeroInfoFactory { private get; set; }

		public override void HandleResponse()
		{
			switch (MessageObject.StatusCode.Value)
			{
				case DataStatusCodeNetwork.DataStatusCodeType.OK:
					{
						UpdateHeroStatus();
						ChangeCaveStateToCollect();

						break;
					}
			}
		}

		/// <summary>
		/// Linear search over the own heroes: only the first hero with a matching id is updated,
		/// and nothing changes if none matches.
		/// </summary>
		private void UpdateHeroStatus()
		{
			var allOwnHeroes = HeroModel.AllOwnHeroes;
			for (var i = 0; i < allOwnHeroes.Count; ++i)
			{
				if (allOwnHeroes[i].ID == MessageObject.HeroId)
				{
					allOwnHeroes[i].Status = DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.IN_HOME_CASTLE;
					break;
				}
			}
		}

		/// <summary>
		/// Returns at the first area containing the hero, so the toast and the signal fire at most
		/// once. If no area holds the hero, nothing is set, shown or dispatched.
		/// </summary>
		private void ChangeCaveStateToCollect()
		{
			var areaEntities = GameEntityModelReader.GetPlayerAreas();
			if (areaEntities == null)
				return;

			foreach (var area in areaEntities)
			{
				var heroeEntities = area.GetHeroes();
				// The explicit HeroEntity type in the foreach casts each element, so an element of
				// another type would throw InvalidCastException.
				foreach (HeroEntity hero in heroeEntities)
				{
					if (hero.GameEntityToken.EntityId == MessageObject.HeroId)
					{
						area.HeroInCaveID = MessageObject.HeroId;
						area.CaveCollectionTimer = 0;
						
						ShowToast(area.KingdomType);

						HeroCaveStateChangedSignal.Dispatch();
						return;
					}
				}
			}
		}

		/// <summary>
		/// The hero's name becomes the toast text. Without a hero world object, the name stays
		/// empty and the portrait null, but the toast is still dispatched. No toast is built when
		/// the cave component instance is missing.
		/// </summary>
		private void ShowToast(KingdomType kingdomType)
		{
			if (HeroCaveComponent.Instance == null)
				return;

			string title = Localize.Text(HeroCaveComponent.Instance.ToastTitle);

			string heroName = string.Empty;
			Sprite portrait = null;
			HeroVO heroVo = HeroModel.GetWorldObject(kingdomType, MessageObject.HeroId);
			if (heroVo != null)
			{
				heroName = heroVo.Name;
				portrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(heroVo.SkinID);
			}

			ToastVO toastVO = new ToastVO(title, heroName, portrait, kingdomType, null);
			ShowToastSignal.Dispatch(toastVO);
		}
	}
}

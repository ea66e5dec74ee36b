/*
 * Handles the server's answer to collecting hero cave rewards. On an OK status it finds the hero's
 * area and checks whether the cave level changed. It then writes the new level and visit count
 * from the message into the area and tells listeners which kind of result message to show. If the
 * level rose, it also shows a toast. Any other status code falls through the switch and changes
 * nothing.
 */
using System.Collections;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using com.elroria.warlands.gameplay.heroCave.view.components;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.heroCave.enums;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.herocave;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroCave.controller.response
{
	public class CollectHeroCaveRewardsNetworkResponseCommand : AGameServerMessageCommand<ResponseCollectHeroCaveRewardsNetwork>
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }
		[Inject]
		public HeroCaveRewardsCollectedSignal HeroCaveRewardsCollectedSignal { get; set; }
		[Inject]
		public ShowToastSignal ShowToastSignal { private get; set; }
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }
		[Inject]
		public WorldMapHeroSelectionVOFactory WorldMapHeroSelectionVOFactory { private get; set; }
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		public override void HandleResponse()
		{
			switch (MessageObject.StatusCode.Value)
			{
				case DataStatusCodeNetwork.DataStatusCodeType.OK:
					{
						var heroEntity = GameEntityModelReader.GetHero(MessageObject.HeroId);
						// The hero's parent is cast straight to AreaEntity, so a parent of any
						// other type throws InvalidCastException here.
						var areaEntity = (AreaEntity)heroEntity.Parent;
						// This must run before the area is overwritten below: once the message
						// level is assigned, the two values always match and a level-up could
						// never be detected.
						var levelUp = areaEntity.HeroCaveLevel != MessageObject.HeroCaveLevel;
						var returnMessageType = GetReturnMessageType(levelUp);

						areaEntity.HeroCaveLevel = MessageObject.HeroCaveLevel;
						areaEntity.HeroCaveVisitCount = MessageObject.HeroCaveVisitCount;

						HeroCaveRewardsCollectedSignal.Dispatch(returnMessageType);
						if (levelUp)
						{
							ShowToast(areaEntity.KingdomType, MessageObject.HeroCaveLevel);
						}

						break;
					}
			}
		}

		/// <summary>
		/// MaxLevel takes precedence over LevelUp. It is chosen when the visit count in the message
		/// equals the number of cave level entries matching the id mask. With 5 entries and a visit
		/// count of 5 the result is MaxLevel even if the level also rose. Otherwise a changed level
		/// gives LevelUp, and anything else gives Default.
		/// </summary>
		private ReturnMessageType GetReturnMessageType(bool levelUp)
		{
			var listCount = BalancingXmlModel.GetItemsByIdMask<HeroCaveLevelXmlNodeVo>(100100050).Count;
			var maxLevel = listCount == MessageObject.HeroCaveVisitCount;

			var returnMessageType = ReturnMessageType.Default;
			if (maxLevel)
			{
				returnMessageType = ReturnMessageType.MaxLevel;
			}
			else if (levelUp)
			{
				returnMessageType = ReturnMessageType.LevelUp;
			}

			return returnMessageType;
		}

		/// <summary>
		/// Returns silently when no cave component instance exists, because the toast title is read
		/// from it. The portrait stays null when the hero model has no world object for this
		/// kingdom and hero id, but the toast is still sent.
		/// </summary>
		private void ShowToast(KingdomType kingdomType, int caveLevel)
		{
			if (HeroCaveComponent.Instance == null)
				return;
			
			string title = Localize.Text(HeroCaveComponent.Instance.ToastTitle);

			Sprite portrait = null;
			HeroVO heroVo = HeroModel.GetWorldObject(kingdomType, MessageObject.HeroId);
			if (heroVo != null)
			{
				portrait = WorldMapHeroSelectionVOFactory.GetHeroPortrait(heroVo.SkinID);
			}

			// Fills the {LEVEL} placeholder of the localized description with the new cave level.
			Hashtable parameters = new Hashtable()
			{
				{"{LEVEL}", caveLevel}
			};
			string description = Localize.Text("toast_treasureCaveLevelUp_desc", parameters);

			ToastVO toastVO = new ToastVO(title, description, portrait, kingdomType, null);
			ShowToastSignal.Dispatch(toastVO);
		}
	}
}

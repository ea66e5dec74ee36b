using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
using com.elroria.warlands.gameplay.taxCollection;
using com.elroria.warlands.gameplay.timeMissions;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Command = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using Status = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType;

namespace Tests.Castle
{
	public class TimeMissionsTaxesTests
	{
		static DataITimeMissionViewNetwork Mission(int id, Status status)
		{
			return new DataITimeMissionViewNetwork { MissionId = id, ComponentId = 900, Status = new DataMissionStatusNetwork { Value = status }, Duration = 600, RemainingTime = 300 };
		}

		/// <summary>
		/// A category of the missions dialog opens the list of its missions from the missions
		/// update; a mission to start is started and one in progress skipped at the stand-in; a
		/// locked VIP category opens the VIP time dialog, whose package is bought at the stand-in.
		/// </summary>
		[Fact]
		public void TheMissionListStartsAndSkipsMissionsAndVipTimeIsBought()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
				items.TimeMissionRwrdComponents.Add(new TimeMissionRwrdComponentXMLNodeVO { Id = 900, TimeMissionsGroup = "daily_easy" });
				game.Binder.Unbind<BalancingXmlModel>();
				game.Binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));
				// The mission camp's bubble has no icons in its blank view; it is closed first.
				game.Get<ClosePanelSignal>().Dispatch(new ScreenIdentifier("TimeMissionStatusPanel", "Default"));
				EngineLoop.RunFrame();
				Castle.Reply(game, Command.UpdateTimeMissions, new ResponseUpdateTimeMissionsNetwork
				{
					StatusCode = Castle.Ok, TimeMissionCountdown = 3600,
					TimeMissions = new List<DataITimeMissionViewNetwork> { Mission(1, Status.ACCEPTABLE), Mission(2, Status.IN_PROGRESS), Mission(3, Status.FINISHED) }
				});

				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("TimeMissionListDialog"), new TimeMissionsListDialogPropertiesVO { category = TimeMissionCategory.Daily }), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				TimeMissionListDialogView list = Object.FindObjectOfType<TimeMissionListDialogView>();
				Assert.Equal("2 IN_PROGRESS\n1 ACCEPTABLE", Tests.Player.ScreenTestHelper.Field<Text>(list, "missionsText").text);
				list.UI_MissionClicked(1);
				list.UI_MissionClicked(0);
				game.RunUntil(() => game.ServerLogged("request 199 (StartTimeMission)") && game.ServerLogged("request 203 (SkipSingleTimeMission)"));

				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("VIPBuyTimeDialog")), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				Object.FindObjectOfType<VIPBuyTimeDialogView>().UI_BuyClicked(3);
				game.RunUntil(() => game.ServerLogged("request 152 (BuyVipTime)"));
			}
		}

		/// <summary>
		/// The tax bubble above the treasury collects the taxes at the stand-in, and the reply runs
		/// the collection's response command.
		/// </summary>
		[Fact]
		public void TheTaxBubbleCollectsTheTaxes()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The castle opens the panel as the scene entry does, on a prefab that carries its view.
				Tests.Player.ScreenTestHelper.Prefab<TaxCollectionPanelView>("TaxCollectionWidgetPanel");
				var panel = new ScreenIdentifier("TaxCollectionWidgetPanel", "Default");
				game.Get<ClosePanelSignal>().Dispatch(panel);
				EngineLoop.RunFrame();
				game.Get<OpenPanelSignal>().Dispatch(new OpenPanelVO(panel, PanelLayerEnum.WorldAnchoredPanels));
				EngineLoop.RunFrames(2);

				Tests.Player.ScreenTestHelper.Opened<TaxCollectionPanelView>(Resources.Load<GameObject>("TaxCollectionWidgetPanel")).CollectButton.UI_OnBubbleClicked();
				game.RunUntil(() => game.ServerLogged("request 79 (CollectTaxes)") && game.Logged("-> CollectTaxesResponseCommand"));
			}
		}
	}
}

using System.Collections.Generic;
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
		/// <summary>
		/// A category of the missions dialog opens the list of its missions: the stand-in's mission
		/// is started; a missions update refreshes the list, and a mission in progress is skipped. A
		/// locked VIP category opens the VIP time dialog, whose package is bought at the stand-in.
		/// </summary>
		[Fact]
		public void TheMissionListStartsAndSkipsMissionsAndVipTimeIsBought()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("TimeMissionListDialog"), new TimeMissionsListDialogPropertiesVO { category = TimeMissionCategory.Daily }), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				TimeMissionListDialogView list = Object.FindObjectOfType<TimeMissionListDialogView>();
				Text missions = Tests.Player.ScreenTestHelper.Field<Text>(list, "missionsText");
				Assert.Equal("1 ACCEPTABLE", missions.text);
				list.UI_MissionClicked(0);
				game.RunUntil(() => game.ServerLogged("request 199 (StartTimeMission)"));

				// The mission camp's bubble has no icons in its blank view; it is closed first.
				game.Get<ClosePanelSignal>().Dispatch(new ScreenIdentifier("TimeMissionStatusPanel", "Default"));
				EngineLoop.RunFrame();
				var started = new DataITimeMissionViewNetwork { MissionId = 1, ComponentId = 127100001, Status = new DataMissionStatusNetwork { Value = Status.IN_PROGRESS }, Duration = 3600, RemainingTime = 3000 };
				Castle.Reply(game, Command.UpdateTimeMissions, new ResponseUpdateTimeMissionsNetwork { StatusCode = Castle.Ok, TimeMissionCountdown = 3600, TimeMissions = new List<DataITimeMissionViewNetwork> { started } });
				Assert.Equal("1 IN_PROGRESS", missions.text);
				list.UI_MissionClicked(0);
				game.RunUntil(() => game.ServerLogged("request 203 (SkipSingleTimeMission)"));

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
				Object.FindObjectOfType<TaxCollectionPanelView>().CollectButton.UI_OnBubbleClicked();
				game.RunUntil(() => game.ServerLogged("request 79 (CollectTaxes)") && game.Logged("-> CollectTaxesResponseCommand"));
			}
		}
	}
}

using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.view.UI.skip;
using com.elroria.warlands.gameplay.minuteSkips;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using Xunit;
using Command = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Castle
{
	public class SkipTests
	{
		/// <summary>
		/// The ring menu's paid skip asks the server to finish the construction at once, as does the
		/// building skip dialog, which then goes on with the player's action; the minute skip dialog
		/// lists the player's minute skips, and using one asks the server to shorten the construction
		/// by it and tells the opener. The replies run their response command.
		/// </summary>
		[Fact]
		public void AConstructionIsSkippedAtOnceOrWithAMinuteSkip()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Start(game);
				game.Get<SkipConstructionRequestSignal>().Dispatch(area.GameEntityToken.EntityId);
				Castle.AwaitRequest(game, Command.ConstructionSkip, "AreaBuildingsResponseCommand`1");

				// The building skip dialog, opened while a construction runs, pays the skip, asks
				// for it and goes on with what the player wanted to do.
				game.Get<UpdateProgressEntrySignal>().Dispatch(600, ProgressTrackingType.Building, area.KingdomType);
				int continued = 0;
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("BuildingSkipDialog", "Default"), new SkipBuildingProgressDialogPropertiesVO { OriginalAction = () => continued++ }), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				Object.FindObjectOfType<BuildingSkipDialogView>().UI_SkipClicked();
				Assert.Equal(1, continued);
				game.RunUntil(() => game.Log.FindAll(line => line.Contains("(ResponseConstructionSkipNetwork) -> AreaBuildingsResponseCommand`1")).Count == 2);

				game.Get<IGameEntityModelReader>().OwnPlayer.SetValue(Castle.MinuteSkip, 2);
				int used = 0;
				var construction = new ProgressTrackingVO(600, ProgressTrackingType.Building, area.KingdomType);
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("MinuteSkipDialog", "Default"), new MinuteSkipDialogPropertiesVO(construction, () => used++)), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				MinuteSkipDialogView dialog = Object.FindObjectOfType<MinuteSkipDialogView>();
				Assert.Equal("minute_skip_5 x2", Tests.Player.ScreenTestHelper.Field<UnityEngine.UI.Text>(dialog, "skipItemsText").text);
				dialog.UI_SkipClicked(0);
				Assert.Equal(1, used);
				Castle.AwaitRequest(game, Command.MinuteSkipConstruction, "AreaBuildingsResponseCommand`1");
			}
		}
	}
}

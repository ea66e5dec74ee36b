using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using GameServerStub;
using Xunit;

namespace Tests.Scenes
{
	/// <summary>
	/// From a started root context against the in-process server stand-in: the login's entity
	/// updates give the own home area, and at the end of the login the own castle is loaded, with
	/// its panels; a typed toast then shows.
	/// </summary>
	public class FirstEntryTests
	{
		[Fact]
		public void AfterTheLoginTheOwnCastleIsLoadedAndTheToastPanelShowsToasts()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				ISceneModelReader scenes = game.Get<ISceneModelReader>();
				Assert.Equal(SceneModeEnum.OwnCastle, scenes.SceneMode);
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				Assert.Same(entities.OwnActiveArea, entities.ActiveArea);
				Assert.Equal(KingdomType.MainKingdom, entities.ActiveArea.KingdomType);
				Assert.Equal(GameServerStandIn.AreaIdOffset + 1, entities.ActiveArea.GameEntityToken.EntityId);

				game.Type("ToastShow");
				Assert.True(game.Logged("Toast: "));
			}
		}
	}
}

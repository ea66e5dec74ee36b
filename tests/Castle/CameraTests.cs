using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.vos;
using UnityEngine;
using Xunit;

namespace Tests.Castle
{
	/// <summary>
	/// The castle camera moved by touch from host/'s lines: a drag pans it inside the castle's
	/// panning area, a pinch and a double tap zoom it. It logs its place when it comes to rest.
	/// </summary>
	public class CameraTests
	{
		static Camera CastleCamera(GameSession game)
		{
			return game.Get<IGameCameraProviderReader>().ActiveGameCamera;
		}

		/// <summary>
		/// A drag pans the camera with the finger: the treasury, left of the screen, comes into
		/// view and its touch opens its ring menu, whose Info shows it. A drag far past the panning area's edge stops
		/// there: the screen's corners still show the area, and the camera went less far than the
		/// finger.
		/// </summary>
		[Fact]
		public void ADragPansTheCameraToTheTreasuryAndStopsAtTheEdge()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Camera camera = CastleCamera(game);
				Vector3 start = camera.transform.position;
				BuildingVO treasury = Castle.Building(game, "treasury");
				Assert.True(int.Parse(Castle.At(game, treasury).Split(' ')[0]) < 0);

				Castle.Shown(game, "drag 400 400 700 400", "LocationCamera: camera at");
				BuildingToken selected = BuildingToken.Default;
				game.Get<SetSelectedBuildingSignal>().AddListener(token => selected = token);
				Castle.Select(game, treasury);
				Assert.Equal(treasury.Token, selected);
				Castle.Shown(game, "tap LocationRingMenuPanel Info", "showing BuildingInfoDialog");
				game.Type("back");

				Castle.Shown(game, "drag 100 400 1250 400", "LocationCamera: camera at");
				Assert.True(Physics.Raycast(camera.ScreenPointToRay(Vector3.zero), 1000f, LayerMask.GetMask("LocationPanningArea")));
				Assert.True(Vector3.Distance(start, camera.transform.position) < 1450 * 50f / 720);
			}
		}

		/// <summary>
		/// Spread fingers zoom in, pinched ones out; a pinch past the zoom limits springs back to
		/// them when it ends. Two quick touches at one point zoom fully in.
		/// </summary>
		[Fact]
		public void APinchZoomsWithinTheLimitsAndADoubleTapZoomsIn()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Camera camera = CastleCamera(game);
				Castle.Shown(game, "pinch 640 360 300", "zoom 15.0");
				Castle.Shown(game, "pinch 640 360 600", "zoom 10.0");
				Assert.True(game.Logged("zoom 7.0"));
				Castle.Shown(game, "pinch 640 360 -1200", "zoom 40.0");
				Assert.True(game.Logged("zoom 43.0"));

				game.Type("touch 900 100");
				Castle.Shown(game, "touch 900 100", "zoom 10.0");
				Assert.Equal(10f, camera.orthographicSize);
			}
		}
	}
}

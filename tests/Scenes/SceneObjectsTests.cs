using System.Linq;
using com.elroria.warlands.audio.components;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.location.components.camera;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.loadingscreen;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests.Scenes
{
	/// <summary>
	/// The objects that the engine scenes hold, made when each scene loads, in the program as
	/// host/ starts it: the start scene's audio player and loading screen, the castle's camera and
	/// scene controllers, the world map's camera and fog; and the application's pause and resume.
	/// </summary>
	public class SceneObjectsTests
	{
		int Exceptions(GameSession game)
		{
			lock (game.Log) return game.Log.Count(line => line.StartsWith("Exception: "));
		}

		[Fact]
		public void TheCastlesMusicAndAmbienceStartThroughTheStartScenesAudioPlayer()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Assert.NotNull(AudioPlayer.Instance);
				Assert.True(game.Logged("AudioSource: plays GenericBackground in Music, looping"));
				Assert.True(game.Logged("AudioSource: plays AmbienceGreenKingdom in Ambience, looping"));
				// The loading screen was told that the scene is loaded and hides again.
				Assert.False(LoadingScreenManager.Instance.IsLoading);
			}
		}

		[Fact]
		public void ATapOnTheCastleGoesThroughTheLocationsCamera()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				IGameCameraProviderReader cameras = game.Get<IGameCameraProviderReader>();
				Assert.IsType<LocationCameraComponent>(cameras.ActiveGameCameraComponent);
				Vector3 castle = cameras.ActiveGameCamera.WorldToScreenPoint(new Vector3(40, 0, -40));
				int before = Exceptions(game);

				EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture { position = castle, startPosition = castle });
				game.Type("", 2);
				Assert.Equal(before, Exceptions(game));
				Assert.True(Vector3.Distance(new Vector3(40, 0, -40), cameras.ActiveGameCameraComponent.RaycastPosition(castle)) < 0.01f);
			}
		}

		[Fact]
		public void ThePeopleFollowTheCampsOfTheSpecialEventController()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				LocationViewEntryPoint entryPoint = Object.FindObjectOfType<LocationViewEntryPoint>();
				Assert.NotNull(entryPoint.SpecialEventViewController);
				// The camps were built at the castle's start, the time-missions camp among them, with no
				// exception since the program started.
				int before = Exceptions(game);
				Assert.Equal(0, before);
				GameObject camp = null;
				game.Get<GetSpecialEventGOSignal>().Dispatch("time_missions", new GenericEvent<GameObject>(o => camp = o));
				Assert.NotNull(camp);
				Assert.Contains(camp.GetComponent<com.elroria.warlands.specialEventSystem.View.SpecialEventComponent>(), entryPoint.SpecialEventViewController.SpecialEventComponents);
				Assert.Equal(before, Exceptions(game));
				// Leaving the castle ends the people's manager without a fault.
				Object.Destroy(entryPoint.gameObject);
				game.Type("", 1);
				Assert.Equal(before, Exceptions(game));
			}
		}

		[Fact]
		public void OnTheWorldMapTheCameraMovesToATileAndToggleFogSwitchesTheFog()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The fog's part of what the world map's entry point does once the scene's objects
				// are there (WorldMapViewEntryPoint.Initialize, called by the world map's controller).
				IInjectionBinder binder = game.Binder;
				SceneManager.sceneLoaded += (scene, mode) =>
				{
					var entryPoint = new GameObject("EntryPoint").AddComponent<WorldMapViewEntryPoint>();
					entryPoint.ToggleFogOfWarSignal = binder.GetInstance<ToggleFogOfWarSignal>();
					Object.FindObjectOfType<WorldmapFogOfWarGoManager>().SetParent(entryPoint.transform);
				};
				SceneManager.LoadScene("Worldmap");
				game.Type("", 2);
				Assert.Null(Object.FindObjectOfType<LocationCameraComponent>());
				IGameCameraProviderReader cameras = game.Get<IGameCameraProviderReader>();
				Assert.Equal("Camera", cameras.ActiveGameCameraComponent.name);
				Assert.NotNull(Object.FindObjectOfType<SelectionWorldViewController>());

				game.Type("WorldMapMoveCamera 12 7");
				Vector3 tile = new IntVector2(12, 7).HexCoordinateToUnityPosition(TilePositionType.Center);
				Assert.True(Vector3.Distance(tile, Object.FindObjectOfType<WorldMapCameraView>().transform.position) < 0.01f);

				GameObject fog = GameObject.Find("FogQuad");
				game.Type("ToggleFog");
				Assert.False(fog.activeSelf);
				game.Type("ToggleFog");
				Assert.True(fog.activeSelf);
			}
		}

		[Fact]
		public void AfterPauseTheResumeReconnectsAClientThatWasDisconnected()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("pause");
				game.Type("resume");
				Assert.True(game.Logged("Application resumed"));
				Assert.False(game.Logged("reconnecting"));

				game.Type("pause");
				game.Get<ILohmClient>().Disconnect(true);
				game.Type("resume");
				Assert.True(game.Logged("LohmClient: reconnecting (AppResumeDisconnect)"));
				game.RunUntil(() => game.Get<ILohmClient>().Status == Core.Net.NetworkStatus.CONNECTED);
			}
		}
	}
}

using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.loadingscreen;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.startup.signal;
using strange.extensions.command.impl;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace com.elroria.warlands.scenes.controller
{
	/// <summary>
	/// Loads a scene for a kingdom: the active scene's controller destroys its scene, then the new
	/// scene's controller loads its server data and its asset bundles. Once both init signals have
	/// come (in either order), the engine scene of the same name is loaded (through the loading
	/// screen when there is one), which replaces the old scene's objects by its own; in the frame
	/// that makes them, before any of them starts, the controller builds the game objects. Then the
	/// scene is the active one, the scene mode follows what the player views, the loading screen is
	/// told and LevelLoadedSignal goes out. A scene without a controller is not loaded.
	/// </summary>
	public class LoadSceneCommand : Command
	{
		[Inject]
		public SceneEnum Scene { private get; set; }

		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public SceneModel SceneModel { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public SceneInitServerDataIsLoadedSignal SceneInitServerDataIsLoadedSignal { private get; set; }

		[Inject]
		public SceneInitAssetBundlesAreLoadedSignal SceneInitAssetBundlesAreLoadedSignal { private get; set; }

		[Inject]
		public LevelLoadedSignal LevelLoadedSignal { private get; set; }

		private ISceneController controller;
		private bool serverDataLoaded;
		private bool assetBundlesLoaded;

		public override void Execute()
		{
			controller = SceneModel.Get(Scene);
			if (controller == null)
			{
				Debug.LogWarning("LoadSceneCommand: no controller for scene " + Scene);
				return;
			}

			ISceneController activeController = SceneModel.Get(SceneModel.ActiveScene);
			if (activeController != null)
			{
				activeController.DestroyScene();
			}

			Retain();
			SceneModel.IsLoading = true;
			if (LoadingScreenManager.Instance != null)
			{
				LoadingScreenManager.Instance.Show();
			}
			// Listened to before the steps start: a controller may dispatch both at once.
			SceneInitServerDataIsLoadedSignal.AddListener(OnServerDataLoaded);
			SceneInitAssetBundlesAreLoadedSignal.AddListener(OnAssetBundlesLoaded);
			controller.LoadServerData(KingdomType);
			controller.LoadAssetBundles();
		}

		private void OnServerDataLoaded()
		{
			SceneInitServerDataIsLoadedSignal.RemoveListener(OnServerDataLoaded);
			serverDataLoaded = true;
			InitWhenLoaded();
		}

		private void OnAssetBundlesLoaded()
		{
			SceneInitAssetBundlesAreLoadedSignal.RemoveListener(OnAssetBundlesLoaded);
			assetBundlesLoaded = true;
			InitWhenLoaded();
		}

		private void InitWhenLoaded()
		{
			if (!serverDataLoaded || !assetBundlesLoaded)
			{
				return;
			}

			SceneManager.sceneLoaded += OnEngineSceneLoaded;
			if (LoadingScreenManager.Instance != null)
			{
				LoadingScreenManager.Instance.SwitchScenes(Scene.ToString());
			}
			else
			{
				SceneManager.LoadScene(Scene.ToString());
			}
		}

		private void OnEngineSceneLoaded(UnityEngine.SceneManagement.Scene engineScene, LoadSceneMode mode)
		{
			if (engineScene.name != Scene.ToString())
			{
				return;
			}
			SceneManager.sceneLoaded -= OnEngineSceneLoaded;

			// Set before the game objects are built: the controller opens the dialogs queued for
			// the scene mode.
			SceneModel.ActiveScene = Scene;
			SceneModel.SceneMode = GetSceneMode();
			controller.InitGameObjects();
			SceneModel.IsLoading = false;
			Release();
			if (LoadingScreenManager.Instance != null)
			{
				LoadingScreenManager.Instance.SceneLoaded(Scene);
			}
			LevelLoadedSignal.Dispatch(Scene);
		}

		private SceneModeEnum GetSceneMode()
		{
			switch (Scene)
			{
				case SceneEnum.Worldmap:
					return SceneModeEnum.WorldMap;
				case SceneEnum.Location:
					return GameEntityModel.ActiveArea != null && GameEntityModel.ActiveArea.IsOwnEntity ? SceneModeEnum.OwnCastle : SceneModeEnum.OtherCastle;
				default:
					return SceneModeEnum.SomewhereElse;
			}
		}
	}
}

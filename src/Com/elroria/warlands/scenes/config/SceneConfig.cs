using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.startup;
using com.elroria.warlands.startup.signal;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.scenes.config
{
	/// <summary>
	/// The one scene model: the scene loading writes it, the dialogs and the tutorial read it.
	/// Loading and switching scenes, with the init signals that the scene controllers send; the
	/// controllers of the location and the world map are registered for their scenes once every
	/// binding exists.
	/// The app restart that an account change asks for reloads the start scene.
	/// </summary>
	public class SceneConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingletonToInterface<SceneModel, ISceneModelReader>(injectionBinder);
			BindSingleton<RestartAppSignal>(injectionBinder);
			BindSingleton<SceneInitServerDataIsLoadedSignal>(injectionBinder);
			BindSingleton<SceneInitAssetBundlesAreLoadedSignal>(injectionBinder);
			BindSingleton<LevelLoadedSignal>(injectionBinder);
			BindSingleton<LocationSceneController>(injectionBinder);
			BindSingleton<WorldMapSceneController>(injectionBinder);
		}

		public override void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
		{
			base.SetupCustomThings(injectionBinder, commandBinder);
			injectionBinder.GetInstance<SceneModel>().SetController(SceneEnum.Location, injectionBinder.GetInstance<LocationSceneController>());
			injectionBinder.GetInstance<SceneModel>().SetController(SceneEnum.Worldmap, injectionBinder.GetInstance<WorldMapSceneController>());
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			commandBinder.Bind<LoadSceneSignal>().To<LoadSceneCommand>();
			commandBinder.Bind<SwitchSceneSignal>().To<SwitchSceneCommand>();
			commandBinder.Bind<RestartAppSignal>().To<RestartAppCommand>();
		}
	}
}

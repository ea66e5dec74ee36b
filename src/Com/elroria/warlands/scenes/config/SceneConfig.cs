using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.network.controller;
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
	/// location's controller is registered for its scene once every binding exists.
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
		}

		public override void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
		{
			base.SetupCustomThings(injectionBinder, commandBinder);
			injectionBinder.GetInstance<SceneModel>().SetController(SceneEnum.Location, injectionBinder.GetInstance<LocationSceneController>());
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

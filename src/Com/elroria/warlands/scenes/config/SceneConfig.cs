using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.scenes.model;
using strange.extensions.injector.api;

namespace com.elroria.warlands.scenes.config
{
	/// <summary>
	/// The one scene model: the scene loading writes it, the dialogs and the tutorial read it.
	/// </summary>
	public class SceneConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingletonToInterface<SceneModel, ISceneModelReader>(injectionBinder);
		}
	}
}

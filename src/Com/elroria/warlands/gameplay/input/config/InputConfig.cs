using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.input.config
{
	/// <summary>
	/// One input manager for the game: the lock system blocks it, the world map and castle views
	/// register their actions and switch its state.
	/// </summary>
	public class InputConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingletonToInterface<InputManager, IInputManager>(injectionBinder);
		}
	}
}

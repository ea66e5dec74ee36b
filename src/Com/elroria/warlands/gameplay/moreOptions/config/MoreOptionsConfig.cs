using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.moreOptions.config
{
	/// <summary>
	/// The option switches of the more-options menu: one shared signal each, dispatched when an
	/// option changes (and by LoginFinishedCommand with the stored animation options) and listened
	/// to by what the option affects.
	/// </summary>
	public class MoreOptionsConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<ScreenAnimationsToggledSignal>(injectionBinder);
			BindSingleton<GameAnimationsToggledSignal>(injectionBinder);
			BindSingleton<ChangeOptionForUpgradeArrowsSignal>(injectionBinder);
		}
	}
}

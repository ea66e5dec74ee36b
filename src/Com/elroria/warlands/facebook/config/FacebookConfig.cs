using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;

namespace com.elroria.warlands.facebook.config
{
	/// <summary>
	/// The Facebook sign-in: one shared wrapper around the SDK (account registration logs it out
	/// first) and the signals with which it reports a login or logout.
	/// </summary>
	public class FacebookConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<FacebookWrapper>(injectionBinder);
			BindSingleton<FacebookLoggedInSignal>(injectionBinder);
			BindSingleton<FacebookLoggedOutSignal>(injectionBinder);
		}
	}
}

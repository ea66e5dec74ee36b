using com.elroria.warlands.native.controller;
using com.elroria.warlands.native.controller.android.prompt;
using com.elroria.warlands.native.controller.commands.confirmation;
using com.elroria.warlands.native.controller.commands.rateApp;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.native.config
{
	/// <summary>
	/// Routes the native window signals: confirmations, text prompts and the rate-app dialog go to
	/// the iOS commands on iOS and to the Android (Etcetera) ones elsewhere. The progress
	/// indicator signals have no command and are bound so that they can be injected.
	/// </summary>
	public class NativeConfig : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			BindSingleton<ShowNativeProgressIndicatorSignal>(injectionBinder);
			BindSingleton<HideNativeProgressIndicatorSignal>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			commandBinder.Bind<ShowNativeConfirmationWindowSignal>().To<ShowNativeConfirmationCommand>();
			commandBinder.Bind<ResetNativeRateAppSignal>().To<ResetNativeRateAppCommand>();
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				commandBinder.Bind<ShowNativePromptWindowSignal>().To<ShowNativeIOSPromptCommand>();
				commandBinder.Bind<ShowNativeRateAppWindowSignal>().To<ShowNativeIOSRateAppCommand>();
			}
			else
			{
				commandBinder.Bind<ShowNativePromptWindowSignal>().To<ShowNativeAndroidPromptCommand>();
				commandBinder.Bind<ShowNativeRateAppWindowSignal>().To<ShowNativeAndroidRateAppCommand>();
			}
		}
	}
}

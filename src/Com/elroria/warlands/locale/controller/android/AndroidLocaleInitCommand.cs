/*
 * Reads country and then language from the Android bridge and composes the locale code, as a
 * one-shot sequence on LocaleInitializedSignal; Once drops the binding after this dispatch, so a
 * later dispatch does not run it again.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using com.elroria.warlands.locale.signal;

namespace com.elroria.warlands.locale.controller.android
{
	public class AndroidLocaleInitCommand : Command
	{
		private ICommandBinding initializationBinding;

		public override void Execute()
		{
			initializationBinding = commandBinder.Bind<LocaleInitializedSignal>().InSequence().Once();
			initializationBinding.To<ReadCountryAndroidCommand>();
			initializationBinding.To<ReadLanguageAndroidCommand>();
			initializationBinding.To<ComposeLocaleCodeCommand>();

			injectionBinder.GetInstance<LocaleInitializedSignal>().Dispatch();
		}
	}
}

/*
 * iOS sequence bound once to LocaleInitializedSignal and dispatched at once: country, then
 * language, both from IOSLanguageDetectionPlugin, then ComposeLocaleCodeCommand, which needs both
 * values.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using com.elroria.warlands.locale.signal;

namespace com.elroria.warlands.locale.controller.ios
{
	public class IosLocaleInitCommand : Command
	{
		private ICommandBinding initializationBinding;


		public override void Execute()
		{
			initializationBinding = commandBinder.Bind<LocaleInitializedSignal>().InSequence().Once();
			initializationBinding.To<ReadCountryIosCommand>();
			initializationBinding.To<ReadLanguageIosCommand>();
			initializationBinding.To<ComposeLocaleCodeCommand>();

			injectionBinder.GetInstance<LocaleInitializedSignal>().Dispatch();
		}
	}
}

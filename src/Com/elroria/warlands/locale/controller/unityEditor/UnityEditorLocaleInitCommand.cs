/*
 * Editor sequence bound once to LocaleInitializedSignal: language first, then country, whose
 * fallback may overwrite the language, then the composed locale code.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using com.elroria.warlands.locale.signal;

namespace com.elroria.warlands.locale.controller.unityEditor
{
	public class UnityEditorLocaleInitCommand : Command
	{
		private ICommandBinding initializationBinding;


		public override void Execute()
		{
			initializationBinding = commandBinder.Bind<LocaleInitializedSignal>().InSequence().Once();
			initializationBinding.To<ReadLanguageUnityEditorCommand>();
			initializationBinding.To<ReadCountryUnityEditorCommand>();
			initializationBinding.To<ComposeLocaleCodeCommand>();

			injectionBinder.GetInstance<LocaleInitializedSignal>().Dispatch();
		}
	}
}

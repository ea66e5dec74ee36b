/*
 * Runs the Android device-locale reads and then the stored-preference override, once and in that
 * order, by binding both to LocaleMappingsDoneSignal and dispatching it. Preferences run second so
 * that a saved language replaces the device values.
 */
using strange.extensions.command.api;
using com.elroria.warlands.locale.signal;
using com.elroria.warlands.locale.controller.android;
using com.elroria.warlands.locale.controller.preferences;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.locale.controller
{
	public class LocaleInitCommand : AStrangeInitCommand
	{
		private ICommandBinding initializationBinding;


		public override void Execute()
		{
			initializationBinding = commandBinder.Bind<LocaleMappingsDoneSignal>().InSequence().Once();
			initializationBinding.To<AndroidLocaleInitCommand>();
			initializationBinding.To<PreferencesLocaleInitCommand>();

			injectionBinder.GetInstance<LocaleMappingsDoneSignal>().Dispatch();
		}
	}
}

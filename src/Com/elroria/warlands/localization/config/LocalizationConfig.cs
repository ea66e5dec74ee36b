/*
 * Registers localization bindings: dispatching LocalizationChangeLanguageSignal runs
 * ChangeLanguageCommand, and LocalizationTestDialogView is mediated by
 * LocalizationTestDialogMediator.
 */
using com.elroria.warlands.localization.controller;
using com.elroria.warlands.localization.signal;
using com.elroria.warlands.localization.view.dialog;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.localization.config
{
	public class LocalizationConfig : AStrangeConfig
	{
		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			// Bound without Once, so this binding stays in place for every later dispatch of the
			// signal.
			commandBinder.Bind<LocalizationChangeLanguageSignal>().To<ChangeLanguageCommand>();
		}


		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			mediationBinder.Bind<LocalizationTestDialogView>().To<LocalizationTestDialogMediator>();
		}
	}
}

/*
 * Setup hooks that receive the StrangeIoC injection, command and mediation binders.
 * SetupCustomThings is the only hook that gets two binders, injection and command, at once.
 */
using strange.extensions.injector.api;
using strange.extensions.command.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.startup.strange
{
  public interface IStrangeConfig
  {
	void SetupBindings(IInjectionBinder injectionBinder);

	void SetupCommandBindings(ICommandBinder commandBinder);

	void SetupMediatorBindings(IMediationBinder mediationBinder);

	void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder);
  }
}

/*
 * Binds ILocaleModel to a single LocaleModel, so every locale command injected with it reads and
 * writes the same instance.
 */
using com.elroria.warlands.locale.model;
using com.elroria.warlands.startup.strange;
using strange.extensions.injector.api;

namespace com.elroria.warlands.locale.config
{
	public class LocaleConfigCommand : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			injectionBinder.Bind<ILocaleModel>().To<LocaleModel>().ToSingleton();
		}
	}
}

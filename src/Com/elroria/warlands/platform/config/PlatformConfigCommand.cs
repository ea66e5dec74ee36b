/*
 * Adds a binding to the base bindings: PlatformModel becomes the single IPlatformModel instance,
 * so the detection command and later consumers inject one shared object.
 */
using Assets.Source.com.elroria.warlands.platform.model;
using com.elroria.warlands.platform.model;
using com.elroria.warlands.startup.strange;
using strange.extensions.injector.api;

namespace com.elroria.warlands.platform.config
{
	public class PlatformConfigCommand : AStrangeConfig
	{
		public PlatformConfigCommand() { }

		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			injectionBinder.Bind<IPlatformModel>().To<PlatformModel>().ToSingleton();
		}
	}
}

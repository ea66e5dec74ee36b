/*
 * Registers BalancingXmlModel as a singleton after the base bindings. Every injected
 * BalancingXmlModel, such as the shield dialog mediator's, therefore shares one instance.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.balancing.config
{
	public class BalancingConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
            base.SetupBindings(injectionBinder);
			injectionBinder.Bind<BalancingXmlModel>().To<BalancingXmlModel>().ToSingleton();
		}
	}
}

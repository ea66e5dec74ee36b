/*
 * After the base configuration's bindings, registers the restriction model, the provider, and the
 * restriction-changed, building-changed and back-button signals as singletons with the injection
 * binder, so every injection point shares one instance of each.
 */
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.injector.api;

namespace com.elroria.warlands.restriction
{
	/// <summary>
	/// Dependency injection configuration for all restriction related classes
	/// </summary>
	public class FeatureRestrictionsConfigCommand : AStrangeConfig
	{
		/// <inheritdoc />
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			this.BindSingleton<FeatureRestrictionModel>(injectionBinder);
			this.BindSingleton<FeatureRestrictionProvider>(injectionBinder);
			this.BindSingleton<RestrictionChangedSignal>(injectionBinder);
			this.BindSingleton<RestrictionBuildingChangedSignal>(injectionBinder);
			this.BindSingleton<BackButtonPressedSignal>(injectionBinder);
		}
	}
}

using com.elroria.warlands.effects.view.sun;
using com.elroria.warlands.locationViewEffects.controller;
using com.elroria.warlands.locationViewEffects.view;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.locationViewEffects.config
{
	/// <summary>
	/// The castle's weather: the rain view's mediator starts the weather cycle (UpdateWeatherCommand),
	/// whose one shared status signal turns the rain and the sun views on and off.
	/// </summary>
	public class LocationViewEffectsConfig : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<WeatherEffectStatusUpdatedSignal>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			commandBinder.Bind<UpdateWeatherSignal>().To<UpdateWeatherCommand>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.BindView<RainEffectView>().To<RainEffectMediator>();
			mediationBinder.BindView<SunEffectView>().To<SunEffectMediator>();
		}
	}
}

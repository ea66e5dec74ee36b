using System.Collections.Generic;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.tracking.controller;
using com.elroria.warlands.tracking.model;
using com.elroria.warlands.tracking.nanigans.controller;
using com.elroria.warlands.tracking.nanigans.model;
using com.elroria.warlands.tracking.nanigans.signal;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.tracking.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.tracking.config
{
	/// <summary>
	/// Binds the one tracking model of the session, with the tracking service that its records
	/// go to; the session's first login is still ahead. The feedback event signal is shared by the
	/// feedback dialog and whatever tracks it. The game state steps (the first instance's asset
	/// preloading, the Facebook connection) are tracked as client funnel records; the Nanigans ad
	/// tracker is initialised with the service that its init signal carries.
	/// </summary>
	public class TrackingConfig : AStrangeConfig
	{
		public TrackingConfig() { }

		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			injectionBinder.Bind<TrackingModel>().ToValue(new TrackingModel
			{
				Service = new TrackingService(),
				IsFirstLogin = true,
				NetworkMessageResponseTimeVos = new Dictionary<DataMobileCommandNetwork.DataMobileCommandType, TrackingResponseTimeVO>()
			});
			injectionBinder.Bind<TrackFeedbackEventSignal>().ToSingleton();
			BindSingleton<NanigansModel>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);
			commandBinder.Bind<TrackFirstInstanceEventSignal>().To<TrackGameStateCommand>();
			commandBinder.Bind<TrackFacebookConnectionSignal>().To<TrackGameStateCommand>();
			commandBinder.Bind<NanigansInitSignal>().To<NanigansInitCommand>();
		}
	}
}

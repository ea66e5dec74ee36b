using System.Collections.Generic;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.tracking.model;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.tracking.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.injector.api;

namespace com.elroria.warlands.tracking.config
{
	/// <summary>
	/// Binds the one tracking model of the session; the session's first login is still ahead.
	/// The feedback event signal is shared by the feedback dialog and whatever tracks it.
	/// </summary>
	public class TrackingConfig : AStrangeConfig
	{
		public TrackingConfig() { }

		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			injectionBinder.Bind<TrackingModel>().ToValue(new TrackingModel
			{
				IsFirstLogin = true,
				NetworkMessageResponseTimeVos = new Dictionary<DataMobileCommandNetwork.DataMobileCommandType, TrackingResponseTimeVO>()
			});
			injectionBinder.Bind<TrackFeedbackEventSignal>().ToSingleton();
		}
	}
}

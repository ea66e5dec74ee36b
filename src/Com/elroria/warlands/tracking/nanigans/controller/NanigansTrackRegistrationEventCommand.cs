/*
 * Sets the Nanigans user id from a PING built by PINGFactory and converted with ToGNIP, then
 * tracks an app launch with an empty string argument.
 */
using com.elroria.warlands.tracking.nanigans.model;
using com.elroria.warlands.utils.PING;

namespace com.elroria.warlands.tracking.nanigans.controller
{
	public class NanigansTrackRegistrationEventCommand : strange.extensions.command.impl.Command
	{
		public NanigansTrackRegistrationEventCommand()
		{
		}

		[Inject]
		public NanigansModel NanigansModel { private get; set; }
		
		[Inject]
		public strange.extensions.injector.api.IInjectionBinder InjectionBinder { private get; set; }
		
		[Inject]
		public com.elroria.warlands.environment.model.IEnvironmentModel EnvironmentModel { private get; set; }
		 
		public override void Execute()
		{
			var userId = PINGFactory.CreatePING(InjectionBinder).ToGNIP();
			// Requires NanigansModel.Service to be assigned beforehand, as NanigansInitCommand
			// does; otherwise this throws NullReferenceException.
			NanigansModel.Service.SetUserId(userId);
			NanigansModel.Service.TrackAppLaunch(string.Empty);
		}
	}
}

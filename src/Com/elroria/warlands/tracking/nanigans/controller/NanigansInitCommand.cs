/*
 * Prepares and starts the Nanigans service when executed. It stores the injected service in the
 * shared NanigansModel, copies the detected environment's app ids into
 * CoreNanigansSettings.Instance, then calls Init.
 */
using com.elroria.warlands.tracking.nanigans.model;
using com.elroria.warlands.environment.model;
using Core.Nanigans;
using strange.extensions.command.impl;

namespace com.elroria.warlands.tracking.nanigans.controller
{
	public class NanigansInitCommand : Command
	{
		public NanigansInitCommand()
		{}

		[Inject]
		public INanigansService NanigansService { private get; set; }

		[Inject]
		public NanigansModel NanigansModel { private get; set; }

		[Inject]
		public IEnvironmentModel EnvironmentModel { private get; set; }

		public override void Execute()
		{
			// Stored first so that commands which later read NanigansModel.Service use this same
			// instance.
			NanigansModel.Service = NanigansService;
			this.SetNaniganIDs();
			
			// Runs after SetNaniganIDs, so the settings already hold both ids; if no environment
			// is found, the exception ends Execute before Init is reached.
			NanigansService.Init();
		}

		private void SetNaniganIDs()
		{
			var nanigansSettings = CoreNanigansSettings.Instance;

			var usedEnvironment = this.EnvironmentModel.GetEnvironmentByType( this.EnvironmentModel.DetectedEnvironment );
			
			if ( usedEnvironment == null )
			{
				throw new System.Exception( "Failed to get environment for Nanigans IDs" );
			}

			nanigansSettings.FacebookAppId = usedEnvironment.NanigansFacebookAppId;
			nanigansSettings.NanigansAppId = usedEnvironment.NanigansAppId;
		}
	}
}

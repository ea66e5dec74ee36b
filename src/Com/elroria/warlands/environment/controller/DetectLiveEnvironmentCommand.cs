using strange.extensions.command.impl;
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.model;

namespace com.elroria.warlands.environment.controller
{
	public class DetectLiveEnvironmentCommand : Command
	{
		[Inject]
		public IEnvironmentModel EnvironmentModel{ private get; set;}

		override public void Execute()
		{
			bool isLive = false;

#if ENVIRONMENT_LIVE
			isLive = true;
#endif
			if(isLive)
			{
				EnvironmentModel.DetectedEnvironment = EnvironmentType.Live;
				Fail();
			}
		}
	}
}

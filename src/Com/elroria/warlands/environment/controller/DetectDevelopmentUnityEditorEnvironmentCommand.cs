using strange.extensions.command.impl;
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.model;

namespace com.elroria.warlands.environment.controller
{
	public class DetectDevelopmentUnityEditorEnvironmentCommand : Command
	{
		[Inject]
		public IEnvironmentModel EnvironmentModel{ private get; set;}

		override public void Execute()
		{
			bool enabled = false;

#if ENVIRONMENT_DEVELOPMENT_UNITY_EDITOR
			enabled = true;
#endif
			if(enabled)
			{
				EnvironmentModel.DetectedEnvironment = EnvironmentType.DevelopmentUnityEditor;
				Fail();
			}
		}
	}
}

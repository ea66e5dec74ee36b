/*
 * Init command that sets the injected platform model's current platform, and it sets
 * AndroidPlatform unconditionally.
 */
using com.elroria.warlands.platform.model;
using com.elroria.warlands.platform.platforms;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.platform.command
{
	public class PlatformDetectionInitCommand : AStrangeInitCommand
	{
		[Inject] 
		public IPlatformModel PlatformModel { get; set; }

		public PlatformDetectionInitCommand() { }

		public override void Execute()
		{
			PlatformModel.CurrentPlatform = new AndroidPlatform();
		}
	}
}

/*
 * Holds the current platform; bound as one shared IPlatformModel instance, so all injected users
 * see the same value.
 */
using com.elroria.warlands.platform.model;
using com.elroria.warlands.platform.platforms;

namespace Assets.Source.com.elroria.warlands.platform.model
{
	public class PlatformModel : IPlatformModel
	{
		public PlatformModel() { }

		public APlatform CurrentPlatform { get; set; }
	
	}
}

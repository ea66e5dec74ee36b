/*
 * Registers debug console commands for the world map; Register has to run first, because the
 * binder it stores is what each command later uses to fetch the camera signal.
 */
using com.elroria.warlands.utils.helpers;
using Opencoding.CommandHandlerSystem;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.worldmap
{
	/// <summary>
	/// Debug console commands for the world map.
	/// </summary>
	public static class WorldMapConsoleCommands
	{
		private static IInjectionBinder injectionBinder;

		public static void Register(IInjectionBinder binder)
		{
			injectionBinder = binder;
			CommandHandlers.RegisterCommandHandlers(typeof(WorldMapConsoleCommands));
		}

		[CommandHandler(Description = "Moves the world map camera to the tile x y")]
		private static void WorldMapMoveCamera(int x, int y)
		{
			// Each call fetches the signal from the binder and dispatches tile (x, y), so the
			// world map camera moves there if it is listening.
			injectionBinder.GetInstance<MoveWorldMapCameraToPositionSignal>().Dispatch(new IntVector2(x, y));
		}
	}
}

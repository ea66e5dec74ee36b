/*
 * Offers a console command that toggles the fog of war by dispatching a stored signal. Register
 * must run first: it stores the signal and registers this class's handler methods with the command
 * system.
 */
using com.elroria.warlands.gameplay.worldmap;
using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.gameplay.location.view.castleview
{
    public static class FogOfWarConsoleCommands
    {
        #region Static Members

        private static ToggleFogOfWarSignal ToggleFogOfWarSignal;

        #endregion Static Members

        #region Public Methods
        public static void Register(ToggleFogOfWarSignal signal)
        {
            ToggleFogOfWarSignal = signal;
            CommandHandlers.RegisterCommandHandlers(typeof (FogOfWarConsoleCommands));
        }

        #endregion Public Methods

        #region Command Handler

        [CommandHandler(Description = "Enables or Disables the Fog Of War")]
        public static void ToggleFog()
        {
            // This throws a null reference if Register was never called.
            ToggleFogOfWarSignal.Dispatch();
        }

        #endregion Command Handler
    }
}

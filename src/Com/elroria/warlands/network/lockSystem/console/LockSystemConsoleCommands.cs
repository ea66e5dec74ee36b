/*
 * Adds a debug console command that prints the current locks. Register has to be called first,
 * because it stores the model that the handler reads.
 */
using com.elroria.warlands.network.lockSystem.model;
using Opencoding.CommandHandlerSystem;
using UnityEngine;

namespace com.elroria.warlands.network.lockSystem.console
{
	public class LockSystemConsoleCommands
	{
		private static LockSystemModel lockSystemModel;
		public static void Register(LockSystemModel model)
		{
			CommandHandlers.RegisterCommandHandlers(typeof(LockSystemConsoleCommands));
			lockSystemModel = model;
		}

		[CommandHandler(Description = "Prints the locks from the model")]
		private static void LockSystemPrint()
		{
			// The output is either "Locks: " followed by the locks joined with ", " or "Locks:
			// none" when HasLocks is false.
			Debug.Log(lockSystemModel.HasLocks ? "Locks: " + string.Join(", ", lockSystemModel.Locks) : "Locks: none");
		}
	}
}

using Opencoding.CommandHandlerSystem;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// Debug console hook for notifications. The first commit holds no notification service or
	/// notification command for it to act on, so it registers no command yet.
	/// </summary>
	public class NotificationsConsoleCommands
	{
		public static void Register()
		{
			CommandHandlers.RegisterCommandHandlers(typeof(NotificationsConsoleCommands));
		}
	}
}

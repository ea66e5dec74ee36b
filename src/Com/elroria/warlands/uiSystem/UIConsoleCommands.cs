/*
 * Exposes UI debug commands on the console: Register keeps the injection binder, and UILoadTest
 * later uses it to get EnableUILoadTestSignal and dispatch it.
 */
using Opencoding.CommandHandlerSystem;
using strange.extensions.injector.api;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Debug console commands of the UI system.
	/// </summary>
	public class UIConsoleCommands
	{
		static IInjectionBinder injector;

		public static void Register(IInjectionBinder injectionBinder)
		{
			injector = injectionBinder;
			CommandHandlers.RegisterCommandHandlers(typeof(UIConsoleCommands));
		}

		[CommandHandler(Description = "Switches the UI layers to the load test: every screen is built anew when it opens")]
		public static void UILoadTest()
		{
			// Register must run before this command, because until then the binder is null.
			injector.GetInstance<EnableUILoadTestSignal>().Dispatch();
		}
	}
}

/*
 * Registers console commands against a signal or a recording proxy and checks, through
 * CommandHandlers.HandleCommand, which typed lines match and what the matched command calls. The
 * fog test counts signal dispatches, and the network test captures the arguments passed to
 * ILohmClient.Reconnect.
 */
using System.Reflection;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network;
using com.elroria.warlands.network.console;
using com.elroria.warlands.network.lohmClient;
using Opencoding.CommandHandlerSystem;
using Xunit;

namespace Tests.Libs
{
	public class ConsoleCommandTests
	{
		[Fact]
		public void TypedLineRunsTheFogOfWarCommand()
		{
			ToggleFogOfWarSignal signal = new ToggleFogOfWarSignal();
			int toggles = 0;
			signal.AddListener(() => toggles++);
			FogOfWarConsoleCommands.Register(signal);

			// Surrounding spaces and lower case still match, while the line with an extra argument
			// and the longer name both return false.
			Assert.True(CommandHandlers.HandleCommand("  togglefog "));
			Assert.False(CommandHandlers.HandleCommand("ToggleFog now"));
			Assert.False(CommandHandlers.HandleCommand("ToggleFogs"));
			// One toggle means only the first line ran the command.
			Assert.Equal(1, toggles);
		}

		public class LohmClientRecorder : DispatchProxy
		{
			/// <summary>
			/// Set on each Reconnect call and left null if Reconnect is never called.
			/// </summary>
			public object[] ReconnectArgs;

			protected override object Invoke(MethodInfo targetMethod, object[] args)
			{
				if (targetMethod.Name == "Reconnect")
					ReconnectArgs = args;
				// Every proxied member returns null.
				return null;
			}
		}

		[Fact]
		public void PrivateCommandHandlerIsRegistered()
		{
			ILohmClient client = DispatchProxy.Create<ILohmClient, LohmClientRecorder>();
			NetworkConsoleCommands.Register(client);

			Assert.True(CommandHandlers.HandleCommand("NetworkReconnect"));
			// The proxy instance derives from LohmClientRecorder, so the cast through object
			// reaches the recorded arguments.
			Assert.Equal(new object[] { true, ConnectionProblem.ManuallyTriggered }, ((LohmClientRecorder)(object)client).ReconnectArgs);
		}
	}
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.network.controller
{
	/// <summary>
	/// Asks for a ping to the game server.
	/// </summary>
	public class PingRequestSignal : Signal
	{
	}
}

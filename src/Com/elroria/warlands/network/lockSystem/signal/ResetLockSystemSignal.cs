using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.lockSystem.signal
{
	/// <summary>
	/// Asks for all locks to be dropped, e.g. after the connection was rebuilt.
	/// </summary>
	public class ResetLockSystemSignal : Signal
	{
	}
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.lockSystem.signal
{
	/// <summary>
	/// Fired after the locks in LockSystemModel changed; bound to LocksUpdatedCommand.
	/// </summary>
	public class LocksUpdatedSignal : Signal
	{
	}
}

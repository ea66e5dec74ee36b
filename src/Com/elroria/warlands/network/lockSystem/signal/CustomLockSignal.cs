using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.lockSystem.signal
{
	/// <summary>
	/// Takes (set true) or releases (set false) the lock named by a reason and a string; bound to
	/// CustomLockCommand.
	/// </summary>
	public class CustomLockSignal : Signal<CustomLockReason, string, bool>
	{
		// Callers name the last argument: Dispatch(reason, "Cancel", set: true).
		public new void Dispatch(CustomLockReason reason, string customString, bool set)
		{
			base.Dispatch(reason, customString, set);
		}
	}
}

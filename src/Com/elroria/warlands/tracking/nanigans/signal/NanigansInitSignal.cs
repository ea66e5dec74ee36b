/*
 * StrangeIoC signal whose dispatch passes a single INanigansService to its listeners.
 */
namespace com.elroria.warlands.tracking.nanigans.signal
{
	public class NanigansInitSignal : strange.extensions.signal.impl.Signal<Core.Nanigans.INanigansService>
	{
		public NanigansInitSignal()
            : base()
		{
		}
	}
}

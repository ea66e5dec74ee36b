/*
 * StrangeIoC signal that carries one string argument to its listeners on dispatch.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackFacebookConnectionSignal : strange.extensions.signal.impl.Signal<string>
	{
		public TrackFacebookConnectionSignal () : base()
		{
		}
	}
}

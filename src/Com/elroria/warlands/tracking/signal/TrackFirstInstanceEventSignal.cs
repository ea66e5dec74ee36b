/*
 * StrangeIoC signal that passes one string argument to its listeners on dispatch.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackFirstInstanceEventSignal : Signal<string>
	{
		public TrackFirstInstanceEventSignal()
		{
		}
	}
}

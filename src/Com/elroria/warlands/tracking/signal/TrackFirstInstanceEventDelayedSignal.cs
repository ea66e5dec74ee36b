/*
 * StrangeIoC signal that passes a ClientFunnel and then a FirstInstance to its listeners.
 */
using strange.extensions.signal.impl;
using Elroria.Core.Tracking;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackFirstInstanceEventDelayedSignal : Signal<ClientFunnel, FirstInstance>
	{
		public TrackFirstInstanceEventDelayedSignal()
		{
		}
	}
}

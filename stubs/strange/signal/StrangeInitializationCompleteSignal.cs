// Replaces the StrangeIoC start-up signal (strange.extensions.signal.signalDispatcher.impl) that
// the root context fires once from Launch; written from its caller in src/strange.
using strange.extensions.signal.impl;

namespace strange.extensions.signal.signalDispatcher.impl
{
	public class StrangeInitializationCompleteSignal : Signal
	{
	}
}

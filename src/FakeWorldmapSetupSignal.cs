/*
 * Signal carrying the FakeWorldmapConfigVO that lays out the fake world map.
 */
using strange.extensions.signal.impl;

public class FakeWorldmapSetupSignal : Signal<FakeWorldmapConfigVO>
{
}

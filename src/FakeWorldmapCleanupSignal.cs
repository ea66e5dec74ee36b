/*
 * Parameterless signal that triggers teardown of the fake world map.
 */
using strange.extensions.signal.impl;

public class FakeWorldmapCleanupSignal : Signal
{
}

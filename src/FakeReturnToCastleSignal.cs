/*
 * Parameterless signal for the fake world map's return-to-castle step.
 */
using strange.extensions.signal.impl;

public class FakeReturnToCastleSignal : Signal
{
}

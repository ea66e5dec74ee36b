/*
 * Declares a parameterless Strange signal in the global namespace.
 */
using strange.extensions.signal.impl;

public class FakeBattleStartSignal : Signal
{

}

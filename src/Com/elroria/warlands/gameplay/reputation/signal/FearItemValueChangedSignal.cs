/*
 * Carries the previous fear amount, as a double, into FearItemValueChangedCommand.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.reputation.signal
{
	public class FearItemValueChangedSignal : Signal<double>
	{
	}
}

/*
 * Signal without parameters, bound in the reputation config as an injectable singleton.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.reputation.signal
{
	public class BuildingFreeSkipTimeChangedSignal : Signal
	{
	}
}

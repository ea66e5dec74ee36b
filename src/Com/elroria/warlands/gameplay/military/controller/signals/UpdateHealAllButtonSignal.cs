/*
 * Signal carrying a single float value, with no kingdom attached.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	public class UpdateHealAllButtonSignal : Signal<float>
	{
	}
}

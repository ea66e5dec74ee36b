/*
 * Signal carrying two int values, received in the order they are dispatched.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	public class UpdateHospitalCapacityIndicatorSignal : Signal<int, int>
	{
	}
}

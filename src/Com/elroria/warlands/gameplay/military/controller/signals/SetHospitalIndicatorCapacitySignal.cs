/*
 * Signal whose only payload is the KingdomType, so listeners receive no capacity value with it.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	public class SetHospitalIndicatorCapacitySignal : Signal<KingdomType>
	{
	}
}

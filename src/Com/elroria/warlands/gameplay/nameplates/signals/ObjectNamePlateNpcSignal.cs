/*
 * Signal pairing an NpcVO with an ObjectNamePlateSignalType; the nameplate config binds a single
 * instance shared by all injectors.
 */
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.nameplates.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateNpcSignal : Signal<NpcVO, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateNpcSignal() {}
	}
}

/*
 * Signal pairing an OutpostVO with an ObjectNamePlateSignalType; the nameplate config binds a
 * single instance shared by all injectors.
 */
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.outposts;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateOutpostSignal : Signal<OutpostVO, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateOutpostSignal() {}
	}
}

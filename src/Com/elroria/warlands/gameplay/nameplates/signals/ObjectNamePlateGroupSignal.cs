/*
 * Signal pairing a GroupVO with an ObjectNamePlateSignalType; the nameplate config binds a single
 * instance shared by all injectors.
 */
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.nameplates.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateGroupSignal : Signal<GroupVO, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateGroupSignal() {}
	}
}

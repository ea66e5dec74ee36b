/*
 * Signal carrying an int and an ObjectNamePlateSignalType; the nameplate config binds one shared
 * instance.
 */
using com.elroria.warlands.gameplay.nameplates.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{ 
	public class ObjectNamePlateBattleSignal : Signal<int, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateBattleSignal() {}
	}
}

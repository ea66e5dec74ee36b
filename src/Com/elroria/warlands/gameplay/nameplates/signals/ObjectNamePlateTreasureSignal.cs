/*
 * Signal pairing a TreasureVO with an ObjectNamePlateSignalType; the nameplate config binds a
 * single instance shared by all injectors.
 */
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.treasures;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateTreasureSignal : Signal<TreasureVO, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateTreasureSignal()
		{
		}
	}
}

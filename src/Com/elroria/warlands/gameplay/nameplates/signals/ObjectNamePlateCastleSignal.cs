/*
 * Signal pairing a CastleVO with an ObjectNamePlateSignalType; the nameplate config binds a single
 * instance shared by all injectors.
 */
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.nameplates.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateCastleSignal : Signal<CastleVO, ObjectNamePlateSignalType>
	{
		public ObjectNamePlateCastleSignal() {}
	}
}

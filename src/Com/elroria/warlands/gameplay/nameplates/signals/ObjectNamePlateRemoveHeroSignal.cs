/*
 * Signal carrying only a HeroVO; the nameplate config binds one shared instance for all
 * dispatchers and listeners.
 */
using com.elroria.warlands.gameplay.heroes;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateRemoveHeroSignal : Signal<HeroVO>
	{
		public ObjectNamePlateRemoveHeroSignal() {}
	}
}

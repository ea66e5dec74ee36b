/*
 * Signal carrying a HeroVO and a Transform; the nameplate config binds one shared instance.
 */
using com.elroria.warlands.gameplay.heroes;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.nameplates.signals
{
	public class ObjectNamePlateAddHeroSignal : Signal<HeroVO, Transform>
	{
		public ObjectNamePlateAddHeroSignal() {}
	}
}

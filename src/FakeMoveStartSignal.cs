/*
 * Signal carrying a hero and destination tile; FakeWorldmapViewController starts a timed walk.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;

public class FakeMoveStartSignal : Signal<HeroVO, IntVector2>
{
}

/*
 * Signal carrying a hero and a hex coordinate for one step.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.utils.helpers;

public class FakeMoveStepSignal : Signal<HeroVO, IntVector2>
{
}

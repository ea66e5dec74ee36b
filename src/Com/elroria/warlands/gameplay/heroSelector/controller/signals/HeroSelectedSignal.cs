/*
 * Signal carrying the id of the hero picked in the selection dialog.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroSelector.controller.signals
{
    public class HeroSelectedSignal : Signal<int> { }
}

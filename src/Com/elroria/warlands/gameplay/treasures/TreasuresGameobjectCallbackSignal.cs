/*
 * Signal asking for a treasure's shown game object, which the listener hands to the given
 * callback.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.treasures
{
	public class TreasuresGameobjectCallbackSignal : Signal<TreasureVO, TreasureGameobjectCallback> { }
}

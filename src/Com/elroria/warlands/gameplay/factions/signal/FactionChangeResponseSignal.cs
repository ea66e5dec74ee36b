/*
 * Parameterless signal, dispatched after a ChangeFaction response has been applied.
 */
using com.elroria.warlands.startup.strange;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.factions.signal
{
    public class FactionChangeResponseSignal : Signal
    {
        public FactionChangeResponseSignal() {

        }
    }
}

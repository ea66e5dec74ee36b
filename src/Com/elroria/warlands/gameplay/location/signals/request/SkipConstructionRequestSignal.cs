/*
 * StrangeIoC signal whose single payload is a 32-bit integer.
 */
using System;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.request
{
    public class SkipConstructionRequestSignal : Signal<Int32>
    {
    }
}

/*
 * StrangeIoC signal passing a list of Unity GameObjects to its listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.ui
{
    public class Show3DPreviewInCastleSignal : Signal<List<GameObject>>
    {
    }
}

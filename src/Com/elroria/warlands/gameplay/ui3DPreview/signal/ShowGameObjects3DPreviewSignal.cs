/*
 * Signal carrying ready game objects; the mediator always shows them in the primary preview.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.ui3DPreview.signal
{
    public class ShowGameObjects3DPreviewSignal : Signal<List<GameObject>>
    {
    }
}

/*
 * Signal to preview everything at a world-map coordinate in the given preview, with a flag passed
 * on as showTerrain.
 */
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using com.elroria.warlands.utils.helpers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.ui3DPreview.signal
{
    public class Show3DTilePreviewSignal : Signal<IntVector2, PreviewType, bool>
    {

    }
}

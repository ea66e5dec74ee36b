/*
 * Signal to preview a hero by skin id and faction id in the given preview.
 */
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.ui3DPreview.signal
{
    public class ShowHeroPreviewSignal : Signal<int, int, PreviewType>
    {

    }
}

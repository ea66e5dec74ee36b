using com.elroria.warlands.tutorial.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Carries where and how the tutorial indicator arrow is shown.
    /// </summary>
    public class TutorialIndicatorArrowSignal : Signal<IndicatorArrowVO>
    {
    }
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.taxCollection
{
    /// <summary>
    /// Carries the collected coins and the time delta of a tax collection.
    /// </summary>
    public class TaxCollectionResponseSignal : Signal<int, int>
    {
    }
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.restriction
{
    /// <summary>
    /// Carries the restrictable feature whose restriction changed.
    /// </summary>
    public class RestrictionChangedSignal : Signal<RestrictableFeature>
    {
    }
}

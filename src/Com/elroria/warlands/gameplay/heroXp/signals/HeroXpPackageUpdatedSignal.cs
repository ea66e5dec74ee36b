using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroXp.signals
{
    /// <summary>
    /// A hero XP package held in the global storage changed; carries the package's balancing node
    /// and the amount held before the change.
    /// </summary>
    public class HeroXpPackageUpdatedSignal : Signal<GlobalStoragePackageXmlNodeVO, double> { }
}

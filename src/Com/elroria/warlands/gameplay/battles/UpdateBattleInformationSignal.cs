using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Carries the id of the battle whose information was updated.
    /// </summary>
    public class UpdateBattleInformationSignal : Signal<int>
    {
    }
}

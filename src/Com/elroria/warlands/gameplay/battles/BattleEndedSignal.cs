using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Carries the id of the battle that ended.
    /// </summary>
    public class BattleEndedSignal : Signal<int>
    {
    }
}

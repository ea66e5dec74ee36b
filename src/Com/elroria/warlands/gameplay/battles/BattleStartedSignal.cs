using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Carries the id of the battle that started.
    /// </summary>
    public class BattleStartedSignal : Signal<int>
    {
    }
}

using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.attackWarning.signal
{
    /// <summary>
    /// Dispatched with no payload when the attack protection of the own castle changed.
    /// </summary>
    public class AttackProtectionUpdatedSignal : Signal
    {
    }
}

using com.elroria.warlands.gameplay.alliance.vo;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Carries which alliance member list to load and how.
    /// </summary>
    public class LoadAllianceMemberListSignal : Signal<LoadAllianceListParam>
    {
    }
}
